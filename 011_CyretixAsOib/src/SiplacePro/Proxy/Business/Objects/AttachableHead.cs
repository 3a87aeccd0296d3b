/*
 * Client-side proxy for an attachable head object that lives on a remote service. Every read or
 * write of server state goes through a per-session channel. Each such call sits in a retry loop
 * that checks whether the service is alive and passes communication and socket errors to
 * ReliableChannelHelper. LoadData is the one path that fills local fields from contract data,
 * whether that data comes from creation, Reload or a parent building its children; it also builds
 * the Segments list proxy, whose change events are forwarded to the server. The
 * StaticAttachableHead reference is kept as an OID in a Coupler and resolved lazily, first from
 * the session cache and then from the server. Setters call the server, record the old value with
 * RollbackManager and then update the field, and IUndo.Undo later swaps that value back.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ComponentModel;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Proxy.Profiling;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.ComponentModel;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
								
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
  /// <summary>
  /// A class representing the AttachableHead BO at the client side.
  /// </summary>
	[Serializable]
	public sealed class AttachableHead : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{

		#region Fields
		

    /// <summary>
    /// Object reference RemoteCollectionProxy variable
    /// Collection of Segments in this AttachableHead
    /// </summary>
    private ListProxy<Segment> _fieldSegments;
    
    
    /// <summary>
    /// ObjectReference static sub type object cache variable
    /// Links to StaticAttachableHead, containing the operating range of a particular head type.
    /// </summary>
    private StaticAttachableHead _fieldStaticAttachableHead;
    
    /// <summary>
    /// Holds the OID of StaticAttachableHead_fieldStaticAttachableHead
    /// </summary>
    private readonly Architecture.Objects.Coupler _fieldStaticAttachableHeadId = new Architecture.Objects.Coupler();
    
    
    /// <summary>
    /// Primitive attribute variable holding the primitive value of HeadPositionIndex
    /// Index pointing to an HeadPositionObject in the currently configured static attachable head.This selects e.g. the configured head height.
    /// </summary>
    private int _fieldHeadPositionIndex = 0;
    
    
    /// <summary>
    /// Primitive attribute variable holding the primitive value of OmitHead
    /// Omits a placement head. The optmizer won't assign any placement position to the head and won't assign any fiducial measurement to the PCB Camera mounted on the heads gantry. This can be used to deactivate a head on the station in case of e.g.. enduring maintainance operations.
    /// </summary>
    private bool _fieldOmitHead = false;
    
		#endregion


    #region Constructors

    /// <summary>
    /// initialize object, creates MMS resources
    /// </summary>
    [Obsolete("This constructor only works when connecting to one SPI adapter. Please use AttachableHead(ProxyArch.Session session) if you are connecting to more than one adapter.")]
    public AttachableHead(StaticAttachableHead objStaticAttachableHead, int? nHeadPositionIndex, bool? bOmitHead)     
    {
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting AttachableHead(objStaticAttachableHead==null?0:objStaticAttachableHead.OID,nHeadPositionIndex,bOmitHead)");
      }  
      // The create call runs inside a TransactionScope that is committed after the retry loop.
      // This constructor passes no session to the base class, so it works against the default
      // SessionInstance.
      using (var scope = new Architecture.Objects.TransactionScope(SessionInstance))
      {
        // Retry loop shared by every server call in this class. On each pass it either asks
        // ReliableChannelHelper to re-establish a service flagged as dead, or performs the call,
        // marks the service alive and breaks. ForceCheckAlive and HandleCommunicationError both
        // receive the counter by reference, so they decide how many passes remain.
        for (var nRetryCounter = 0; nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts; ++nRetryCounter)
        {
          try
          {
            // The liveness check is skipped while the session is initializing, so calls made
            // during initialization go straight to the channel even when IsServiceAlive is false.
            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
            {
              Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nRetryCounter);
            }
            else
            {  
              // Only supplied arguments are copied into the contract object. A null
              // nHeadPositionIndex or bOmitHead leaves the default of the new contract instance,
              // and a null head leaves StaticAttachableHead unset.
              var dataLocal = new Contracts.Data.Business.Objects.AttachableHead();
              if (objStaticAttachableHead != null)
              {
                dataLocal.StaticAttachableHead = objStaticAttachableHead.OID;
              }
              if (nHeadPositionIndex.HasValue)
              {
                dataLocal.HeadPositionIndex = nHeadPositionIndex.Value;
              }
              if (bOmitHead.HasValue)
              {
                dataLocal.OmitHead = bOmitHead.Value;
              }
              // The server creates the object from the initial data and returns it. LoadData then
              // fills OID, fields and Segments from that reply, so the proxy holds the server's
              // values rather than the raw arguments.
              LoadData(GetChannel().CreateWithInitialData(dataLocal));
              SessionInstance.IsServiceAlive = true;            
              break;
            }
          }
          catch (CommunicationException cex)
          {
            // Communication and socket failures are not rethrown here; the helper gets the counter
            // so the loop can try again.
            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, cex, SessionInstance);
          }
          catch (System.Net.Sockets.SocketException sex)
          {
            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, sex, SessionInstance);
          }
          catch (Exception ex)
          {
            // Any other exception is logged and rethrown. This leaves the loop and disposes the
            // TransactionScope without Commit.
            Logger.DoLog("AttachableHead(ProxyBiz.StaticAttachableHead objStaticAttachableHead,int? nHeadPositionIndex,bool? bOmitHead): Got exception!", Logger.LogLevel.Error, ex);
            throw;
          }  
        }
        // Commit is reached only when the retry loop ends without an exception escaping it.
        scope.Commit();
      }       
    }

    /// <summary>
    /// Same creation path as the obsolete constructor, but bound through the base class to the
    /// given session, which GetChannel and the caches then use.
    /// </summary>
    public AttachableHead(StaticAttachableHead objStaticAttachableHead, int? nHeadPositionIndex, bool? bOmitHead, Architecture.Objects.Session session) : base(session)     
    {
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting AttachableHead(objStaticAttachableHead==null?0:objStaticAttachableHead.OID,nHeadPositionIndex,bOmitHead)");
      }  
      using (var scope = new Architecture.Objects.TransactionScope(SessionInstance))
      {
        for (var nRetryCounter = 0; nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts; ++nRetryCounter)
        {
          try
          {
            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
            {
              Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nRetryCounter);
            }
            else
            {  
              var dataLocal = new Contracts.Data.Business.Objects.AttachableHead();
              if (objStaticAttachableHead != null)
              {
                dataLocal.StaticAttachableHead = objStaticAttachableHead.OID;
              }
              if (nHeadPositionIndex.HasValue)
              {
                dataLocal.HeadPositionIndex = nHeadPositionIndex.Value;
              }
              if (bOmitHead.HasValue)
              {
                dataLocal.OmitHead = bOmitHead.Value;
              }
              LoadData(GetChannel().CreateWithInitialData(dataLocal));
              SessionInstance.IsServiceAlive = true;            
              break;
            }
          }
          catch (CommunicationException cex)
          {
            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, cex, SessionInstance);
          }
          catch (System.Net.Sockets.SocketException sex)
          {
            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, sex, SessionInstance);
          }
          catch (Exception ex)
          {
            Logger.DoLog("AttachableHead(ProxyBiz.StaticAttachableHead objStaticAttachableHead,int? nHeadPositionIndex,bool? bOmitHead, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
            throw;
          }  
        }
        scope.Commit();
      }       
    }


    /// <summary>
    /// Called by InitSegments only after its server call has committed. BusinessRuleReload brings
    /// the resulting server-side changes into this proxy.
    /// </summary>
    private void OnInitSegmentsBusinessRuleCheck()
    {
      // Soft business rules proxy classes are not supported by the PCI-SPI communication framework. The C++ proxy classes contain the code for this business rule and any server-side data changes (e.g. MMSPlaceObject Insert operation) automatically cause a local reload in the corresponding proxy object(s).  In this case care is taken that MMSPlaceCalibrationInformation are updated.
      BusinessRuleReload();
    }


    /// <summary>
    /// Runs after binary deserialization. The proxy first attaches to the session reserved for
    /// deserialization. It registers in the static cache only when a session was set and it is a
    /// resource object. Finally it restores the parent links of its children.
    /// </summary>
    void IDeserializationCallback.OnDeserialization(object sender)
    {
      SetSessionInstance(Architecture.Objects.Session.InitializingSessionForDeserialization);
      if (_session != null && IsResourceObject)
      {
        _session.ObjectCache.AddStaticNonServer(OID, this);
      }
      SetParentsAfterDeserialization();
    }


    /// <summary>
    /// Creates a new server object with server defaults through Create and loads the reply. Unlike
    /// the constructors that take initial data, it opens no TransactionScope.
    /// </summary>
    [Obsolete("This constructor only works when connecting to one SPI adapter. Please use AttachableHead(ProxyArch.Session session) if you are connecting to more than one adapter.")]
    public AttachableHead()
    {
     	if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting AttachableHead()");
      } 
      for (var nRetryCounter = 0; nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts; ++nRetryCounter)
      {
        try
        {
          if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
          {
            Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nRetryCounter);
          }
          else
          {  
            // Create takes no arguments, so every value in the new object, including its OID,
            // comes from the server reply.
            var dataLocal = GetChannel().Create();
            LoadData(dataLocal);
            SessionInstance.IsServiceAlive = true;            
            break;
          }
        }
        catch (CommunicationException cex)
        {
          Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, cex, SessionInstance);
        }
        catch (System.Net.Sockets.SocketException sex)
        {
          Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, sex, SessionInstance);
        }
        catch (Exception ex)
        {
          Logger.DoLog("AttachableHead(): Got exception!", Logger.LogLevel.Error, ex);
          throw;
        }  
      }       
    }

   
    /// <summary>
    /// Session-bound form of the parameterless constructor; the retry and load steps are the same.
    /// </summary>
    public AttachableHead(Architecture.Objects.Session session) : base(session)
    {
     	if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting AttachableHead()");
      } 
      for (var nRetryCounter = 0; nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts; ++nRetryCounter)
      {
        try
        {
          if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
          {
            Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nRetryCounter);
          }
          else
          {  
            var dataLocal = GetChannel().Create();
            LoadData(dataLocal);
            SessionInstance.IsServiceAlive = true;            
            break;
          }
        }
        catch (CommunicationException cex)
        {
          Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, cex, SessionInstance);
        }
        catch (System.Net.Sockets.SocketException sex)
        {
          Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, sex, SessionInstance);
        }
        catch (Exception ex)
        {
          Logger.DoLog("AttachableHead(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
          throw;
        } 
      }       
    }
   
    /// <summary>
    /// Builds a proxy from contract data already received from the server, for use when a parent
    /// materializes its children. The parent link is set before LoadData, and the object is
    /// registered in the parent's server-object sub-object cache afterwards.
    /// </summary>
    internal AttachableHead(Contracts.Data.Business.Objects.AttachableHead data, IObject parent, Architecture.Objects.Session session) : base(session)
    {
			SetParent(parent, true, true);
      LoadData(data);
      AddToServerObjectSubObjectCache(parent);
    }
    
    /// <summary>
    /// Variant that also stores the association id under which the parent holds this object.
    /// OnUpdatedAssociation later sends _aid to the server.
    /// </summary>
    internal AttachableHead(Contracts.Data.Business.Objects.AttachableHead data, IObject parent, AssociationId aid, Architecture.Objects.Session session) : base(session)
    {
			SetParent(parent, false, true);
      LoadData(data);
      _aid = aid;
      AddToServerObjectSubObjectCache(parent);
    }
    
    /// <summary>
    /// Builds the proxy from a create notification without a server round trip. Any embedded update
    /// notification is applied to the properties first, then an empty Segments list with change
    /// handlers is created.
    /// </summary>
    internal AttachableHead(IObject parent, Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Architecture.Objects.Session session) : base(session, notificationCreate)
    {
      SetParent(parent, false, true);
      UpdateObjectType(ObjectType.AttachableHead);
      
      if (notificationCreate.NotificationUpdate != null)
      {
        ProcessUpdateNotification(notificationCreate.NotificationUpdate);
      }
      // The list is tied to the Segments association and its events are hooked, so later list
      // edits reach the server through the OnSegments handlers.
      _fieldSegments = new ListProxy<Segment>(SessionInstance, this, AssociationId.AttachableHead_m_spSegments, false, false);
      _fieldSegments.ListAdding += OnSegmentsAdding;
      _fieldSegments.ListRemoving += OnSegmentsRemoving;
      _fieldSegments.ListClearing += OnSegmentsClearing;
      _fieldSegments.ListSwapping += OnSegmentsSwapping;
      _fieldSegments.ListMoving += OnSegmentsMoving;
			// No LoadData runs on this path, so IsLoaded is set directly.
			IsLoaded = true;
      AddToServerObjectSubObjectCache(parent);
    }
    
    
    /// <summary>
    /// Creates an empty, already-loaded proxy under the given parent and association, with no
    /// server call and no contract data.
    /// </summary>
    internal AttachableHead(IObject parent, AssociationId aid, Architecture.Objects.Session session) : base(session)
    {
      SetParent(parent, false, true);
      UpdateObjectType(ObjectType.AttachableHead);
      // The hook-up matches the non-resource branch of LoadData, so edits to this list are
      // forwarded in the same way.
      _fieldSegments = new ListProxy<Segment>(SessionInstance, this, AssociationId.AttachableHead_m_spSegments, false, false);
      _fieldSegments.ListAdding += OnSegmentsAdding;
      _fieldSegments.ListRemoving += OnSegmentsRemoving;
      _fieldSegments.ListClearing += OnSegmentsClearing;
      _fieldSegments.ListSwapping += OnSegmentsSwapping;
      _fieldSegments.ListMoving += OnSegmentsMoving;
      _aid = aid;
			IsLoaded = true;
      AddToServerObjectSubObjectCache(parent);
    }

    #endregion

    #region Methods

    /// <summary>
    /// Entry point reached through the base type. Data of any other contract type is ignored
    /// without error; only AttachableHead contract data reaches LoadData.
    /// </summary>
    internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
    {
      var dataDerived = data as Contracts.Data.Business.Objects.AttachableHead;
      if (dataDerived != null)
      {
        LoadData(dataDerived);
      }
    }
    
    /// <summary>
    /// Copies contract data into this proxy under LockObject, so concurrent loads of the same
    /// object run one at a time. IsLoaded is false while loading and set true only at the end, so
    /// an exception part-way leaves the object marked as not loaded.
    /// </summary>
    internal void LoadData(Contracts.Data.Business.Objects.AttachableHead data)          
    {
      lock (LockObject)
      {
        // this is a performance optimalization. When a business object is reloaded and it's
        // a resource object then it's except of the OID can't be changed and therefore
        // Loading data has no meaning
        if (IsLoaded && IsResourceObject) return;
	
        Logger.DoLog("Loading AttachableHead with OID: {0}", data.OID);
    
        IsLoaded = false;
        
        // A negative OID is replaced by its mapped value when the session holds one, and the data
        // object itself is changed. For example, data.OID -7 with MapOids[-7] = 1042 loads as
        // 1042. A negative OID with no mapping is kept as it is.
        if (data.OID < 0)
        {           
          if (SessionInstance.MapOids.ContainsKey(data.OID))
          {
            data.OID = SessionInstance.MapOids[data.OID];
          }
        }
        // SetOid comes first because the cache registration below is keyed on OID.
        SetOid(data.OID);
       
        base.LoadData(data);
        // This registration runs on every load that gets past the early return, including reloads.
        SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);
        
        _fieldHeadPositionIndex = data.HeadPositionIndex;
        _fieldOmitHead = data.OmitHead;
        // The first load creates the list. Later loads reconcile the existing list, so the list
        // object stays the same and matched segment proxies are reused.
        if (_fieldSegments == null)
        {
          // Resource objects get a list with no association id and no change handlers, so edits to
          // it send nothing to the server.
          if (IsResourceObject)
          {
            _fieldSegments = new ListProxy<Segment>(SessionInstance, this, false, false);
          }
          else
          {
            _fieldSegments = new ListProxy<Segment>(SessionInstance, this, AssociationId.AttachableHead_m_spSegments, false, false);
            _fieldSegments.ListAdding += OnSegmentsAdding;
            _fieldSegments.ListRemoving += OnSegmentsRemoving;
            _fieldSegments.ListClearing += OnSegmentsClearing;
            _fieldSegments.ListSwapping += OnSegmentsSwapping;
            _fieldSegments.ListMoving += OnSegmentsMoving;
          }
          // On a first load, a null Segments in the data leaves the new list empty.
          if (data.Segments != null)
          {
            foreach (var value in data.Segments)
            {
              // GetOrCreateNonserver returns a Segment proxy for each contract entry, with the
              // list and the Segments association as its context.
              var obj = Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.Segment, Segment>(SessionInstance, value, _fieldSegments, AssociationId.AttachableHead_m_spSegments, false);
              _fieldSegments.AddInternal(obj);
            }
          }
        }
        else
        {
          if (data.Segments != null)
          {
            // Maps positions in the incoming data to Segment proxies already in the list. Proxies
            // at those positions are reloaded in place, and every other position gets a proxy from
            // GetOrCreateNonserver. For example, with two incoming segments and a mapping only for
            // index 0, the existing proxy is reloaded from data.Segments[0] and a proxy is
            // obtained for data.Segments[1].
            var dictIndexedObjs = CollectionHelper.GetNewIndexesAndObjects<Contracts.Data.Business.Objects.Segment, Segment>(_fieldSegments, data.Segments);
            
            var lstObj = new List<Segment>(data.Segments.Count);

            var nNewListIndex = 0;
            foreach (var value in data.Segments)
            {
              Segment obj = null;
              if (dictIndexedObjs.ContainsKey(nNewListIndex))
              {
                obj = dictIndexedObjs[nNewListIndex];
                obj.LoadData(value);
              }
              else
              {
                obj = Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.Segment, Segment>(SessionInstance, value, _fieldSegments, AssociationId.AttachableHead_m_spSegments, false);
              }
              
              lstObj.Add(obj);

              ++nNewListIndex;
            }
            
            // The proxies gathered in incoming order go to SyncInternal in one call rather than
            // one by one.
            _fieldSegments.SyncInternal(lstObj);
          }
          else
          {
            // On a reload, a null Segments in the data empties the existing list, unlike on a
            // first load.
            _fieldSegments.ClearInternal();
          }
        } // if (_fieldSegments == null)
        // Only the OID of the static head is stored. The cached object is dropped so the
        // StaticAttachableHead getter resolves it again on next access.
        _fieldStaticAttachableHeadId.SetOID(data.StaticAttachableHead, SessionInstance);
        _fieldStaticAttachableHead = null;
        // Resource objects are also registered in the static cache, the same cache
        // OnDeserialization fills.
        if (IsResourceObject)
        {
          SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
        }
        UpdateObjectType(ObjectType.AttachableHead);
        // OnLoadDataComplete runs before IsLoaded becomes true, so it sees the object still
        // flagged as loading.
        OnLoadDataComplete(data);
        IsLoaded = true;
		  } // lock (LockObject)
    }
    
		
    /// <summary>
    /// Fetches current server state and passes it through LoadData. For a resource object that is
    /// already loaded, LoadData returns without changes, so Reload has no local effect there.
    /// </summary>
    public override void Reload()
    {
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting AttachableHead.Reload()");
      }      
      for (var nRetryCounter = 0; nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts; ++nRetryCounter)
      {
        try
        {
          if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
          {
            Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nRetryCounter);
          }
          else
          {  
            // OID, ParentId and ServerObjectId are the three ids every channel call in this class
            // uses to address the object.
            var dataObject = GetChannel().Reload(OID, ParentId, ServerObjectId);
            LoadData(dataObject);
            SessionInstance.IsServiceAlive = true;            
            break;
          }
        }
        catch (CommunicationException cex)
        {
          Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, cex, SessionInstance);
        }
        catch (System.Net.Sockets.SocketException sex)
        {
          Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, sex, SessionInstance);
        }
        catch (Exception ex)
        {
          Logger.DoLog("AttachableHead.Reload(): Got exception!", Logger.LogLevel.Error, ex);
          throw;
        }  
      }       
    }
    
    
		#endregion

    #region Proxy functions for Segments
    
    /// <summary>
    /// List event handlers for Segments. Each forwards one edit to the server inside its own
    /// TransactionScope, without the retry loop used elsewhere, and returns -1. An exception from
    /// the channel reaches the list operation that raised the event.
    /// </summary>
    private int OnSegmentsAdding(object sender, ListChangeArgs args)
    {
      int nReturn = -1;
		  using (var scope = new Architecture.Objects.TransactionScope(SessionInstance))
      {
        // The added segment must belong to the same session as this head before its OID is sent.
        ValidateObjectSessionInstances(args.Item);
        GetChannel().SegmentsAdd(OID, ParentId, ServerObjectId,((Segment)args.Item).OID);
        scope.Commit();
			}
      
		  return nReturn;
    }
    
    
    private int OnSegmentsRemoving(object sender, ListChangeArgs args)
    {
      int nReturn = -1;
		  using (var scope = new Architecture.Objects.TransactionScope(SessionInstance))
      {
        // The server receives the segment's position, not its OID, taken from the current contents
        // of Segments.
        GetChannel().SegmentsRemove(OID, ParentId, ServerObjectId, Segments.IndexOf(((Segment)args.Item)));
        scope.Commit();
			}
      
		  return nReturn;
    }
     
    
    /// <summary>
    /// Clearing sends only the head's ids; no segment identities are passed.
    /// </summary>
    private int OnSegmentsClearing(object sender, ListChangeArgs args)
    {
      int nReturn = -1;
		  using (var scope = new Architecture.Objects.TransactionScope(SessionInstance))
      {
        GetChannel().SegmentsClear(OID, ParentId, ServerObjectId);
        scope.Commit();
			}
      
		  return nReturn;
    }
    
    
    private int OnSegmentsSwapping(object sender, ListChangeArgs args)
    {
      int nReturn = -1;
		  using (var scope = new Architecture.Objects.TransactionScope(SessionInstance))
      {
        // Value1 and Value2 from the event are passed through unchanged as the two positions to
        // swap.
        GetChannel().SegmentsSwap(OID, ParentId, ServerObjectId, args.Value1, args.Value2);
        scope.Commit();
			}
      
		  return nReturn;
    }
    
    
    private int OnSegmentsMoving(object sender, ListChangeArgs args)
    {
      int nReturn = -1;
		  using (var scope = new Architecture.Objects.TransactionScope(SessionInstance))
      {
        // For a move, Value1 and Value2 go to the server in the order the list event supplies
        // them.
        GetChannel().SegmentsMove(OID, ParentId, ServerObjectId, args.Value1, args.Value2);
        scope.Commit();
			}
      
		  return nReturn;
    }
    
    #endregion
    

    #region Proxy functions for property Segments

    /// <summary>
    /// Collection of Segments in this AttachableHead
    /// </summary>
    [Documentation("A segment is a detachable part of a head that contains a nozzle, which picks up and places a component at a specific point and at a specific angle.  This object property links to the Segment Collection.")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Model(true)]
		[CollectionType("Segment", CollectionTypeAttribute.PartType.Value, 1, ObjectStereotype.Object)]
		[PropertyStereoType(PropertyType.Collection)]
		public ListProxy<Segment> Segments
		{
			// Returns the list proxy itself. It stays null until LoadData or one of the
			// notification or association constructors creates it.
			get
			{
        return _fieldSegments;
			}
		}
		
    #endregion


    #region Proxy functions for property StaticAttachableHead

    /// <summary>
    /// Links to StaticAttachableHead, containing the operating range of a particular head type.
    /// </summary>
    [Documentation("Links to StaticAttachableHead, containing the operating range of a particular head type.")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Model(true)]
		[PropertyStereoType(PropertyType.Reference)]
		public StaticAttachableHead StaticAttachableHead
		{
			// Resolution order is: the cached object, then the session object cache by stored OID,
			// then the server. Each step runs only when the previous one found nothing.
			get
			{
        for (var nRetryCounter = 0; nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts; ++nRetryCounter)
        {
          try
          {
            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
            {
              Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nRetryCounter);
            }
            else
            {  
              // Cached sub object in OID? Yes, we're done
              if (_fieldStaticAttachableHead != null)
              {
                break;
              }
              // in the cache?
              if (_fieldStaticAttachableHeadId.IsLoaded)
              {
                // The session cache is consulted only when the Coupler reports a loaded OID.
                _fieldStaticAttachableHead = SessionInstance.ObjectCache.GetSubObject<StaticAttachableHead>(_fieldStaticAttachableHeadId.OID);
              }
              
              // The server is asked when no OID is stored or the cache had no object for it. A
              // null reply leaves the OID and the cached object unchanged, and the getter returns
              // null.
              if (_fieldStaticAttachableHeadId.IsEmpty || _fieldStaticAttachableHead == null)
              {
                var data = this.GetChannel().get_StaticAttachableHeadNi(OID, ParentId, ServerObjectId);
                SessionInstance.IsServiceAlive = true;
                if (data != null)
                {
                  _fieldStaticAttachableHeadId.SetOID(data.OID, SessionInstance);
                  // The reply's OID is stored first. A proxy is then obtained with this head as
                  // parent and ServerParentNamed as named parent, and kept for later reads.
                  _fieldStaticAttachableHead = Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserverReference<Contracts.Data.Business.Objects.StaticAttachableHead, StaticAttachableHead>(SessionInstance, data, this, ServerParentNamed);
                }
              }
              break;
            }
          }
          catch (CommunicationException cex)
          {
            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, cex, SessionInstance);
          }
          catch (System.Net.Sockets.SocketException sex)
          {
            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, sex, SessionInstance);
          }
          catch (Exception ex)
          {
            Logger.DoLog("AttachableHead:ProxyBiz.StaticAttachableHead StaticAttachableHead: Got exception!", Logger.LogLevel.Error, ex);
            throw;
          }  
        } // for (var nRetryCounter = 0; nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts; ++nRetryCounter)
        
        return _fieldStaticAttachableHead;
			} // get

			set
      {
        // Nothing is sent when the value equals the cached object, or when clearing a reference
        // that has no OID loaded. The comparison uses the cached object only, so if the head was
        // never resolved, assigning the same head still goes to the server.
        if ((_fieldStaticAttachableHead != null && _fieldStaticAttachableHead.Equals(value)) ||
            (_fieldStaticAttachableHeadId.IsLoaded == false && value == null))
        {
          return;
        }
        
        // A head from another session is rejected here, before any transaction starts.
        ValidateObjectSessionInstances(value);
       
		    using (var scope = new Architecture.Objects.TransactionScope(SessionInstance))
        {
          for (var nRetryCounter = 0; nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts; ++nRetryCounter)
          {
            try
            {
              if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
              {
                Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nRetryCounter);
              }
              else
              {
                if (value != null)
                {  
                  // Each branch runs in this order: server call, stored OID, rollback record of
                  // the previous object, then the field. RollbackManager needs the old object, so
                  // it is recorded before the field is overwritten.
                  GetChannel().set_StaticAttachableHeadRef(OID, ParentId, ServerObjectId, value.OID);
                  _fieldStaticAttachableHeadId.SetOID(value.OID, SessionInstance);
                  RollbackManager.Set(_fieldStaticAttachableHead, PropertyId.AttachableHead_StaticAttachableHead, this);
                  _fieldStaticAttachableHead = value;
                }
                else
                {
                  // Clearing uses a different channel method with null and stores OID 0. When
                  // there is a named server parent, the old object is also removed from its
                  // sub-objects.
                  GetChannel().set_StaticAttachableHead(OID, ParentId, ServerObjectId, null);
                  _fieldStaticAttachableHeadId.SetOID(0, SessionInstance);
                  RollbackManager.Set(_fieldStaticAttachableHead, PropertyId.AttachableHead_StaticAttachableHead, this);
                  if (ServerParentNamed != null)
                  {
                    ServerParentNamed.RemoveSubObject(_fieldStaticAttachableHead);
                  }
                  _fieldStaticAttachableHead = null;
                }
                SessionInstance.IsServiceAlive = true;            
                break;
              }
            }
            catch (CommunicationException cex)
            {
              Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, cex, SessionInstance);
            }
            catch (System.Net.Sockets.SocketException sex)
            {
              Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, sex, SessionInstance);
            }
            catch (Exception ex)
            {
              Logger.DoLog("AttachableHead:ProxyBiz.StaticAttachableHead StaticAttachableHead: Got exception!", Logger.LogLevel.Error, ex);
              throw;
            }  
          } // for (var nRetryCounter = 0; nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts; ++nRetryCounter)

          scope.Commit();
		    }
      } // set
		}
		
    #endregion


    #region Proxy functions for property HeadPositionIndex

    /// <summary>
    /// Index pointing to an HeadPositionObject in the currently configured static attachable head.
    /// This selects e.g. the configured head height.
    /// </summary>
    [DefaultValue(0)]
    [Documentation("Index pointing to an HeadPositionObject in the currently configured static attachable head.This selects e.g. the configured head height.")]
    [Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public int HeadPositionIndex
		{
			// Returns the locally loaded value without a server call. The value changes through
			// the setter, LoadData, update notifications or Undo.
			get
			{
        return _fieldHeadPositionIndex;
			} // get

			set
      {
        // An unchanged value returns before any transaction, server call or rollback record.
        if (_fieldHeadPositionIndex.Equals(value))
        {
          return;
        }
        
		    using (var scope = new Architecture.Objects.TransactionScope(SessionInstance))
        {
          for (var nRetryCounter = 0; nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts; ++nRetryCounter)
          {
            try
            {
              if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
              {
                Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nRetryCounter);
              }
              else
              {
                // The server is updated first. Only after that succeeds is the old value recorded
                // for rollback and the field changed, so a failed call leaves the local value as
                // it was.
                GetChannel().set_HeadPositionIndex(OID, ParentId, ServerObjectId, value);
                RollbackManager.Set(_fieldHeadPositionIndex, PropertyId.AttachableHead_HeadPositionIndex, this);
                _fieldHeadPositionIndex = value;
                SessionInstance.IsServiceAlive = true;            
                break;
              }
            }
            catch (CommunicationException cex)
            {
              Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, cex, SessionInstance);
            }
            catch (System.Net.Sockets.SocketException sex)
            {
              Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, sex, SessionInstance);
            }
            catch (Exception ex)
            {
              Logger.DoLog("AttachableHead:int HeadPositionIndex: Got exception!", Logger.LogLevel.Error, ex);
              throw;
            }  
          } // for (var nRetryCounter = 0; nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts; ++nRetryCounter)

          scope.Commit();
		    }
      } // set
		}
		
    #endregion


    #region Proxy functions for property OmitHead

    /// <summary>
    /// Omits a placement head. The optmizer won't assign any placement position to the head and
    /// won't assign any fiducial measurement to the PCB Camera mounted on the heads gantry.
    /// This can be used to deactivate a head on the station in case of e.g.. enduring maintainance operations.
    /// </summary>
    [DefaultValue(false)]
    [Documentation("Omits a placement head. The optmizer won't assign any placement position to the head and won't assign any fiducial measurement to the PCB Camera mounted on the heads gantry. This can be used to deactivate a head on the station in case of e.g.. enduring maintainance operations.")]
    [Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public bool OmitHead
		{
			// Local value only, kept current by the same paths as HeadPositionIndex.
			get
			{
        return _fieldOmitHead;
			} // get

			set
      {
        // Setting the flag to its current value returns before any server call or rollback record.
        if (_fieldOmitHead.Equals(value))
        {
          return;
        }
        
		    using (var scope = new Architecture.Objects.TransactionScope(SessionInstance))
        {
          for (var nRetryCounter = 0; nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts; ++nRetryCounter)
          {
            try
            {
              if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
              {
                Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nRetryCounter);
              }
              else
              {
                // Same order as HeadPositionIndex: server call, rollback record of the old flag,
                // then the field.
                GetChannel().set_OmitHead(OID, ParentId, ServerObjectId, value);
                RollbackManager.Set(_fieldOmitHead, PropertyId.AttachableHead_OmitHead, this);
                _fieldOmitHead = value;
                SessionInstance.IsServiceAlive = true;            
                break;
              }
            }
            catch (CommunicationException cex)
            {
              Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, cex, SessionInstance);
            }
            catch (System.Net.Sockets.SocketException sex)
            {
              Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, sex, SessionInstance);
            }
            catch (Exception ex)
            {
              Logger.DoLog("AttachableHead:bool OmitHead: Got exception!", Logger.LogLevel.Error, ex);
              throw;
            }  
          } // for (var nRetryCounter = 0; nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts; ++nRetryCounter)

          scope.Commit();
		    }
      } // set
		}
		
    #endregion


    #region Proxy functions for OperationsExecutionMode - BoundedRead only (no propertySet and no changeable operation)

    #region Proxy functions for property SupportsOmit
    
        

    /// <summary>
    /// Read from the server on every access and never cached. The result starts as false and keeps
    /// that value if the loop ends without a successful call.
    /// </summary>
    [Model(false)]
    public bool SupportsOmit
    {
      get
      {
        bool bValue = default(Boolean);
        for (var nRetryCounter = 0; nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts; ++nRetryCounter)
        {
          try
          {
            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
            {
              Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nRetryCounter);
            }
            else
            {
              bValue = GetChannel().get_SupportsOmit(OID, ParentId, ServerObjectId);
              SessionInstance.IsServiceAlive = true;            
              break;
            }
          }
          catch (CommunicationException cex)
          {
            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, cex, SessionInstance);
          }
          catch (System.Net.Sockets.SocketException sex)
          {
            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, sex, SessionInstance);
          }
          catch (Exception ex)
          {
            Logger.DoLog("AttachableHead:bool SupportsOmit: Got exception!", Logger.LogLevel.Error, ex);
            throw;
          }
        } // for (var nRetryCounter = 0; nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts; ++nRetryCounter)

        return bValue; // get
      } // property functiog
    }
    
    

    #endregion // proxy fucntions for property SupportsOmit
    #region Proxy functions for property IsAnySegmentFixed
    
        

    /// <summary>
    /// Read from the server on every access, like SupportsOmit, with false as the starting value.
    /// </summary>
    [Model(false)]
    public bool IsAnySegmentFixed
    {
      get
      {
        bool bValue = default(Boolean);
        for (var nRetryCounter = 0; nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts; ++nRetryCounter)
        {
          try
          {
            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
            {
              Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nRetryCounter);
            }
            else
            {
              bValue = GetChannel().get_IsAnySegmentFixed(OID, ParentId, ServerObjectId);
              SessionInstance.IsServiceAlive = true;            
              break;
            }
          }
          catch (CommunicationException cex)
          {
            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, cex, SessionInstance);
          }
          catch (System.Net.Sockets.SocketException sex)
          {
            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, sex, SessionInstance);
          }
          catch (Exception ex)
          {
            Logger.DoLog("AttachableHead:bool IsAnySegmentFixed: Got exception!", Logger.LogLevel.Error, ex);
            throw;
          }
        } // for (var nRetryCounter = 0; nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts; ++nRetryCounter)

        return bValue; // get
      } // property functiog
    }
    
    

    #endregion // proxy fucntions for property IsAnySegmentFixed

    #region Proxy functions for operation method  GetTravelRangeCube(void)
    
    /// <returns>Returns SpatialCube</returns>
    public SpatialCube GetTravelRangeCube()                               
    {
      
      // The outer try logs and rethrows any exception. The inner try catches only communication
      // and socket errors, so every other error goes straight to the outer handler.
      try
      {
        // Initialize return value
        SpatialCube objReturnValue = null;
  

			  // create contract data
			  Contracts.Data.Business.Objects.SpatialCube dataReturnValue = null;
          
      
      
        using (var scope = new Architecture.Objects.TransactionScope(SessionInstance))
        {
          for (var nRetryCounter = 0; nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts; ++nRetryCounter)
          {
            try
            {
              if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
              {
                Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nRetryCounter);
              }
              else
              {
                // Call function on a proxy object

                dataReturnValue = GetChannel().GetTravelRangeCube(OID, ParentId, ServerObjectId); 
                // Reached only after a reply, so the liveness flag reflects a completed call.
                SessionInstance.IsServiceAlive = true;            
                break;
              }
            }
            catch (CommunicationException cex)
            {
              Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, cex, SessionInstance);
            }
            catch (System.Net.Sockets.SocketException sex)
            {
              Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, sex, SessionInstance);
            }
          
          } // for (var nRetryCounter = 0; nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts; ++nRetryCounter)

			    // A null reply gives a null result. Otherwise the contract cube is wrapped in a
			    // proxy with this head as parent, and the scope is committed in both cases.
			    if (dataReturnValue != null)
			    {
            objReturnValue = Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.SpatialCube, SpatialCube>(SessionInstance, dataReturnValue, this, true);
          }
          scope.Commit();
        }
        
        return objReturnValue;
      }
      catch (Exception ex)
      {
        Logger.DoLog("AttachableHead.GetTravelRangeCube(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    }
    #endregion
    #region Proxy functions for operation method  GetTravelRangeSelectors(int[] pnStaticSupportPinPickerTypeTravelRangeSelector,int[] pnStaticTableTravelRangeSelector)
    
    /// <param name="pnStaticSupportPinPickerTypeTravelRangeSelector">Returns Head travel range depending on pin type configuration of underlying support pins.     Value  |  Description    ------+------------   0    |  Undefined   1    |  Big   2    |  Medium   3    |  Small    4    |  ExtraSmall    5    |  All</param>
    /// <param name="pnStaticTableTravelRangeSelector">Returns Head travel range depending on table configuration.     Value  |  Description    ------+------------   0    |  Undefined   1    |  None (No support pins are used, workpiece is not supported at all)   2    |  SupportPinsAfterGainedAccess (This setting defines the maximum possible travel range,         depending on the used transportation system: e.g. for slot version it is up to plcb cross member,        for normal PCB transport on a support pin plate, the complete plate surface can be used    on TC Table) 3    |  PcbBorderThickness (This setting defines a safety area around the PCB.        The corresponding border thickness is defined in the configuration of the support pin plate table.)   4    |  MedianPcbThickness (This setting defines an additional safety area around the PCB.        The safety area is defined as big as the PCB is high (thick) - so BladeFeeder setup is save)   5    |  StackFeederOrAutomaticBopHole (This setting defines an additional safety area around the PCB.        The safety area is the space needed for processing PCBs vertical in multi-rail stack feeder or        for automatic BOP hole cutting.</param>
    public void GetTravelRangeSelectors(out StaticSupportPinPickerTypeTravelRangeSelector pnStaticSupportPinPickerTypeTravelRangeSelector,
      out StaticTableTravelRangeSelector pnStaticTableTravelRangeSelector)                               
    {
      
      try
      {
        // Initialize return value
        
        int nStaticSupportPinPickerTypeTravelRangeSelector = 0;
        
        int nStaticTableTravelRangeSelector = 0;
        // The out parameters are set to Undefined first so they are assigned on every path. After
        // the loop they are overwritten from the integers, which start at 0.
        pnStaticSupportPinPickerTypeTravelRangeSelector = StaticSupportPinPickerTypeTravelRangeSelector.Undefined;
        pnStaticTableTravelRangeSelector = StaticTableTravelRangeSelector.Undefined;
      
        using (var scope = new Architecture.Objects.TransactionScope(SessionInstance))
        {
          for (var nRetryCounter = 0; nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts; ++nRetryCounter)
          {
            try
            {
              if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
              {
                Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nRetryCounter);
              }
              else
              {
                // Call function on a proxy object

                GetChannel().GetTravelRangeSelectors_Int(OID, ParentId, ServerObjectId, out nStaticSupportPinPickerTypeTravelRangeSelector, out nStaticTableTravelRangeSelector); 
                SessionInstance.IsServiceAlive = true;            
                break;
              }
            }
            catch (CommunicationException cex)
            {
              Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, cex, SessionInstance);
            }
            catch (System.Net.Sockets.SocketException sex)
            {
              Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, sex, SessionInstance);
            }
          
          } // for (var nRetryCounter = 0; nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts; ++nRetryCounter)

		      // Process Return value
          pnStaticSupportPinPickerTypeTravelRangeSelector = (StaticSupportPinPickerTypeTravelRangeSelector)nStaticSupportPinPickerTypeTravelRangeSelector;
          
          // The integers are cast straight to the enums; a number with no named member still casts
          // without error and keeps its value. If the loop ended without a call, both stay 0, the
          // value listed as Undefined in the parameter documentation.
          pnStaticTableTravelRangeSelector = (StaticTableTravelRangeSelector)nStaticTableTravelRangeSelector;
          scope.Commit();
        }
        
      }
      catch (Exception ex)
      {
        Logger.DoLog("AttachableHead.GetTravelRangeSelectors_Int(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    }
    #endregion
    #region Proxy functions for operation method  InitSegments(void)
    
    /// <summary>
    /// Asks the server to initialize the segments and commits. Only then does it reload the proxy
    /// through OnInitSegmentsBusinessRuleCheck, so the reload reads the committed result. If
    /// anything throws, the reload does not run.
    /// </summary>
    public void InitSegments()                               
    {
      
      try
      {
        using (var scope = new Architecture.Objects.TransactionScope(SessionInstance))
        {
          for (var nRetryCounter = 0; nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts; ++nRetryCounter)
          {
            try
            {
              if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
              {
                Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nRetryCounter);
              }
              else
              {
                // Call function on a proxy object

                GetChannel().InitSegments(OID, ParentId, ServerObjectId);
                SessionInstance.IsServiceAlive = true;            
                break;
              }
            }
            catch (CommunicationException cex)
            {
              Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, cex, SessionInstance);
            }
            catch (System.Net.Sockets.SocketException sex)
            {
              Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, sex, SessionInstance);
            }
          
          } // for (var nRetryCounter = 0; nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts; ++nRetryCounter)

          scope.Commit();
        }
        OnInitSegmentsBusinessRuleCheck();
      }
      catch (Exception ex)
      {
        Logger.DoLog("AttachableHead.InitSegments(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    }
    #endregion
    
    #endregion // End BoundedRead operation method/property functions
    

    #region Methods

    /// <summary>
    /// Tells the server that the association under which this object is held has changed. It sends
    /// the stored _aid as an int along with the object and parent ids.
    /// </summary>
    protected override void OnUpdatedAssociation()
    {
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting AttachableHead.OnUpdatedAssociation()");
      } 
      for (var nRetryCounter = 0; nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts; ++nRetryCounter)
      {
        try
        {
          if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
          {
            Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nRetryCounter);
          }
          else
          {  
            // _aid is set only by the constructors that take an AssociationId.
            GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, (int)_aid);
            SessionInstance.IsServiceAlive = true;            
            break;
          }
        }
        catch (CommunicationException cex)
        {
          Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, cex, SessionInstance);
        }
        catch (System.Net.Sockets.SocketException sex)
        {
          Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, sex, SessionInstance);
        }
        catch (Exception ex)
        {
          Logger.DoLog("AttachableHead.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
          throw;
        }   
      }   
    }
   	
		#endregion
		
  
		#region Interface Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy

    /// <summary>
    /// Looks up the channel by interface name and session on every call; the object stores no
    /// channel of its own.
    /// </summary>
    IAttachableHead GetChannel()
    {
      return SessionManager.GetChannel<IAttachableHead>(@"IAttachableHead", SessionInstance);
    }

    /// <summary>
    /// Exposes the same channel as GetChannel for callers that only know IProxy.
    /// </summary>
    object IProxy.GetProxy()
    {
      return GetChannel();
    }

		#endregion
		

    #region Methods
    
    /// <summary>
    /// Routes a create notification by association id. Only the Segments association is handled
    /// here; every other id goes to OnCustomProcessCreateNotification.
    /// </summary>
    internal override void ProcessCreateNotification(Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
    {
      var myEnum = (AssociationId)notificationCreate.AID_Int;
      switch (myEnum)
      {
        case AssociationId.AttachableHead_m_spSegments :
          _fieldSegments.ProcessCreateNotification(notificationCreate);
          break;
          
        default:
          OnCustomProcessCreateNotification(notificationCreate);
          break;
      }
    }


    /// <summary>
    /// The Segments list is asked first; the custom hook sees the OID only when the list did not
    /// handle it.
    /// </summary>
    internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
    {
      if (_fieldSegments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
      {
         return true;
      }
            
      return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
    } 


    /// <summary>
    /// Applies each property packet in turn. NewValue must be an int for the reference and the
    /// index and a bool for OmitHead. Otherwise the cast throws InvalidCastException and the
    /// remaining packets are not applied.
    /// </summary>
    internal override void ProcessUpdateNotification(Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
    {
      foreach (var p in notificationUpdate.Packets)
      {
        var version = p.Version;
        switch ((PropertyId)p.PropertyId_Int)
        {      
          case PropertyId.AttachableHead_StaticAttachableHead:
            // The cached object is passed by reference together with the Coupler holding its OID,
            // and the new OID comes from the packet.
            SetVersionAndUpdateReference<StaticAttachableHead>(PropertyId.AttachableHead_StaticAttachableHead, version, ref _fieldStaticAttachableHead, _fieldStaticAttachableHeadId, (int)p.NewValue);
            break;           
          
          case PropertyId.AttachableHead_HeadPositionIndex:
            SetVersionAndUpdate(PropertyId.AttachableHead_HeadPositionIndex, version, ref _fieldHeadPositionIndex, (int)p.NewValue); 
            break;           
          
          case PropertyId.AttachableHead_OmitHead:
            SetVersionAndUpdate(PropertyId.AttachableHead_OmitHead, version, ref _fieldOmitHead, (bool)p.NewValue); 
            break;           
          default:
            OnCustomProcessUpdateNotification(p);
            break;
        }
      }
    }    


    /// <summary>
    /// Public wrapper around InternalFindObject that adds logging. The finally block logs the
    /// outcome even when the search throws, and then reports it as not found.
    /// </summary>
    public override Architecture.Interfaces.IObject FindObject(int nOid)
    {
      Architecture.Interfaces.IObject retVal = null;
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting AttachableHead[{1}]:FindObject({0})", nOid, OID);
      }                
      try
      {
        retVal = InternalFindObject(nOid);
      }
      catch (Exception ex)
      {
        Logger.DoLog("AttachableHead.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
      finally
      {
        if (retVal != null)
        {         
          Logger.DoLog("AttachableHead[{2}].FindObject({0}) found object type: {1}", nOid, retVal.GetType().Name, OID);
        }
        else
        {
          Logger.DoLog("AttachableHead[{1}].FindObject({0}) did not find Object", nOid, OID);
        }
      }
      return retVal;
    }


    /// <summary>
    /// Same wrapper pattern as FindObject, around InternalFindObjectDeep.
    /// </summary>
    public override Architecture.Interfaces.IObject FindObjectDeep(int nOid)
    {
      Architecture.Interfaces.IObject retVal = null;
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting AttachableHead[{1}]:FindObjectDeep({0})", nOid, OID);
      }                
      try
      {
        retVal = InternalFindObjectDeep(nOid);
      }
      catch (Exception ex)
      {
        Logger.DoLog("AttachableHead.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
      finally
      {
        if (retVal != null)
        {         
          Logger.DoLog("AttachableHead[{2}].FindObjectDeep({0}) found object type: {1}", nOid, retVal.GetType().Name, OID);
        }
        else
        {
          Logger.DoLog("AttachableHead[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
        }
      }
      return retVal;
    }

      
    public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase,int> dictServerObjects)
    {
      // The dictionary is checked for null before anything is logged or searched.
      if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting AttachableHead[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);
      }      
      try
      {
        InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
      }
      catch (Exception ex)
      {
        Logger.DoLog("AttachableHead.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
      finally
      {
        // The count logged is the dictionary's total, which includes any entries the caller added
        // before this call.
        Logger.DoLog("AttachableHead[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
      }
    }      

      
    public override void GetChildSubObjects(List<Architecture.Interfaces.IObject> childObjects)
    {
      // The list is filled by InternalGetChildSubObjects, with this object added first.
      if (childObjects == null) throw new ArgumentNullException("childObjects");
      try
      {
        InternalGetChildSubObjects(childObjects);
      }
      catch (Exception ex)
      {
        Logger.DoLog("AttachableHead.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    }      


    /// <summary>
    /// Logging wrapper around InternalFindServerObject, with the same finally-block reporting as
    /// FindObject.
    /// </summary>
    public override Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
    {
      Architecture.Interfaces.IObject retVal = null;
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting AttachableHead[{1}]:FindServerObject({0})", nServerObjectId, OID);
      }                
      try
      {
        retVal = InternalFindServerObject(nServerObjectId);
      }
      catch (Exception ex)
      {
        Logger.DoLog("AttachableHead.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
      finally
      {
        if (retVal != null)
        {         
          Logger.DoLog("AttachableHead[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, retVal.GetType().Name, OID);
        }
        else
        {
          Logger.DoLog("AttachableHead[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
        }
      }
      return retVal;
    }

      
    /// <summary>
    /// Logging wrapper around InternalIsReferencedInHierarchy; the result is logged in the finally
    /// block, and it is false if the search threw.
    /// </summary>
    public override bool IsReferencedInHierarchy(int nOid)
    {
      bool retVal = false;
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting AttachableHead[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
      }                
      try
      {
        retVal = InternalIsReferencedInHierarchy(nOid);
      }
      catch (Exception ex)
      {
        Logger.DoLog("AttachableHead.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
      finally
      {          
        Logger.DoLog("AttachableHead[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, retVal, OID);
      }
      return retVal;
    }

 
		#endregion

    
    #region UndoSupport
    
    /// <summary>
    /// Only the first entry of the operation is applied. The field takes the recorded value, and
    /// the value it held is kept in propertyValue.
    /// </summary>
    void IUndo.Undo(UndoOperation operation)
    {
      var property = operation[0];
      var propertyId = (PropertyId)property.Id;
      var propertyValue = property.Value;
      switch (propertyId)
      {
        
        case PropertyId.AttachableHead_StaticAttachableHead:
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] " + "PropertyId [" + propertyId + "] " + "Value ] [" + _fieldStaticAttachableHead + "] " + "Orig Value = [" + propertyValue + "].", "Undo");
          // A current head that is not the one being restored is removed from the sub-object cache
          // and has its parent cleared. The restored head, if any, is then re-parented to this
          // object and re-registered in the cache.
          if (_fieldStaticAttachableHead != null && _fieldStaticAttachableHead != (StaticAttachableHead)propertyValue)
          {
            _fieldStaticAttachableHead.RemoveFromSubObjectCacheAndSetParentNull();
          }
          var tempstatStaticAttachableHead = _fieldStaticAttachableHead;
          _fieldStaticAttachableHead = (StaticAttachableHead)propertyValue;
          if (_fieldStaticAttachableHead != null)
          {
            _fieldStaticAttachableHead.SetParent(this, false, true);
            _fieldStaticAttachableHead.AddToServerObjectSubObjectCache(this);
          }
          propertyValue = tempstatStaticAttachableHead;
          break;      
            
        
        case PropertyId.AttachableHead_HeadPositionIndex:
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] " + "PropertyId [" + propertyId + "] " + "Value ] [" + _fieldHeadPositionIndex + "] " + "Orig Value = [" + propertyValue + "].", "Undo");
          var tempHeadPositionIndex = _fieldHeadPositionIndex;
          // The cast expects the rollback entry to hold an int, as recorded by the
          // HeadPositionIndex setter; the OmitHead case below expects a bool in the same way.
          _fieldHeadPositionIndex = (int)propertyValue;
          propertyValue = tempHeadPositionIndex;
          break;      
            
        
        case PropertyId.AttachableHead_OmitHead:
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] " + "PropertyId [" + propertyId + "] " + "Value ] [" + _fieldOmitHead + "] " + "Orig Value = [" + propertyValue + "].", "Undo");
          var tempOmitHead = _fieldOmitHead;
          _fieldOmitHead = (bool)propertyValue;
          propertyValue = tempOmitHead;
          break;      
            
        default:
          // Properties this class does not declare are passed to OnCustomUndo.
          propertyValue = OnCustomUndo(propertyId, propertyValue);
          break;
      }
    }
    
    #endregion // UndoSupport
    

    #region Proxy internal methods
    
    #region InternalFindObject
    /// <summary>
    /// Search order: this object, the contents of the Segments list, the list's own OID, the static
    /// head and its children, then OnInternalFindObject; the first match wins. The static head is
    /// searched only once it has been resolved into _fieldStaticAttachableHead.
    /// </summary>
    public override Architecture.Interfaces.IObject InternalFindObject(int nOid)
    {                 
      try
      {
        // Is this my OID?
        if (OID == nOid)
        {
          return this;
        }
      
        Architecture.Interfaces.IObject obj = null;


        if (_fieldSegments != null)
        {
          obj = ((Architecture.Interfaces.InternalIObject)_fieldSegments).InternalFindObject(nOid);
          if (obj != null)
          {
            return obj;

          }
          if (_fieldSegments.OID == nOid)
          {
            return _fieldSegments;
          }
        }
        
        if (_fieldStaticAttachableHead != null)
        {
          obj = ((Architecture.Interfaces.InternalIObject)_fieldStaticAttachableHead).InternalFindObject(nOid);
          if (obj != null)
          {
            return obj;

          }
          if (_fieldStaticAttachableHead.OID == nOid)
          {
            return _fieldStaticAttachableHead;
          }
        }
        
        obj = OnInternalFindObject(nOid);
        
        return obj;  
      }
      catch (Exception ex)
      {
        Logger.DoLog("AttachableHead.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    }
    #endregion
    
    
    #region InternalFindObjectDeep
    /// <summary>
    /// Same order and short-circuiting as InternalFindObject, but each child is searched with
    /// InternalFindObjectDeep.
    /// </summary>
    public override Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
    {                 

      try
      {
        Architecture.Interfaces.IObject obj = null;
        

        
        // Is this my OID?
        if (OID == nOid)
        {
          return this;
        }
        
        if (_fieldSegments != null)
        {
          obj = ((Architecture.Interfaces.InternalIObject)_fieldSegments).InternalFindObjectDeep(nOid);
          if (obj != null)
          {
            return obj;

          }
          if (_fieldSegments.OID == nOid)
          {
            return _fieldSegments;
          }
        }        
        
        if (_fieldStaticAttachableHead != null)
        {
          obj = ((Architecture.Interfaces.InternalIObject)_fieldStaticAttachableHead).InternalFindObjectDeep(nOid);
          if (obj != null)
          {
            return obj;

          }
          if (_fieldStaticAttachableHead.OID == nOid)
          {
            return _fieldStaticAttachableHead;
          }
        }        
        
        obj = OnInternalFindObjectDeep(nOid);
        
        return obj;
      }
      catch (Exception ex)
      {
        Logger.DoLog("AttachableHead.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    }
    #endregion
    
    #region InternalFindServerObject
    /// <summary>
    /// Unlike the OID searches, this object's own id is not compared; only the children and
    /// OnInternalFindServerObject are checked, in that order.
    /// </summary>
    public override Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
    {                 
      try
      {
        Architecture.Interfaces.IObject retVal = null;        
      

        if (_fieldSegments != null)
        {
          retVal = ((Architecture.Interfaces.InternalIObject)_fieldSegments).InternalFindServerObject(nServerObjectId);
          if (retVal != null)
          {
            return retVal;
          }
        }
        
        if (_fieldStaticAttachableHead != null)
        {
          retVal = ((Architecture.Interfaces.InternalIObject)_fieldStaticAttachableHead).InternalFindServerObject(nServerObjectId);
          if (retVal != null)
          {
            return retVal;
          }
        }
        
        retVal = OnInternalFindServerObject(nServerObjectId);
        return retVal;
      }
      catch (Exception ex)
      {
        Logger.DoLog("AttachableHead.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    }
    #endregion

    #region InternalGetChildServerObjects
    public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
    {
      try
      {        
        // The level is raised before descending, so children are visited one level below the
        // caller's value. Called with 0, segments and the static head are visited with 1.
        ++nHierarchyLevel;
        // Children that are resource objects are skipped, and so are the objects beneath them.
        if (_fieldSegments != null && !((IObject)_fieldSegments).IsResourceObject)
        {
          ((Architecture.Interfaces.InternalIObject)_fieldSegments).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
        }
        
        
        if (_fieldStaticAttachableHead != null && !((IObject)_fieldStaticAttachableHead).IsResourceObject)
        {
          ((Architecture.Interfaces.InternalIObject)_fieldStaticAttachableHead).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
        }
        
        OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
      }
      catch (Exception ex)
      {
        Logger.DoLog("AttachableHead.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    }
    #endregion
    #region InternalGetChildSubObjects
    public override void InternalGetChildSubObjects(List<Architecture.Interfaces.IObject> childObjects)
    { 
      try
      {
        // Add current object first
        childObjects.Add(this);
        
        // This object is added before its children, which gives a pre-order list. Resource and
        // named children are not descended into.
        if (_fieldSegments != null && !((IObject)_fieldSegments).IsResourceObject && !((IObject)_fieldSegments).IsNamedObject)
        {
          ((Architecture.Interfaces.InternalIObject)_fieldSegments).InternalGetChildSubObjects(childObjects);
        }        
        
        if (_fieldStaticAttachableHead != null && !((IObject)_fieldStaticAttachableHead).IsResourceObject && !((IObject)_fieldStaticAttachableHead).IsNamedObject)
        {
          ((Architecture.Interfaces.InternalIObject)_fieldStaticAttachableHead).InternalGetChildSubObjects(childObjects);
        }        
        
        OnInternalGetChildSubObjects(childObjects);
      }
      catch (Exception ex)
      {
        Logger.DoLog("AttachableHead.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    }
    #endregion
    
    
    #region InternalIsReferencedInHierarchy
    /// <summary>
    /// Same order as InternalFindObject, returning true at the first match and otherwise the result
    /// of OnInternalIsReferencedInHierarchy.
    /// </summary>
    public override bool InternalIsReferencedInHierarchy(int nOid)
    {                 

      try
      {
        // Is this my OID?
        if (OID == nOid)
        {
          return true;
        }
        
        if (_fieldSegments != null)
        {
          if (((Architecture.Interfaces.InternalIObject)_fieldSegments).InternalIsReferencedInHierarchy(nOid))
          {
            return true;
          }
          if (_fieldSegments.OID == nOid)
          {
            return true;
          }
        }        
        
        if (_fieldStaticAttachableHead != null)
        {
          if (((Architecture.Interfaces.InternalIObject)_fieldStaticAttachableHead).InternalIsReferencedInHierarchy(nOid))
          {
            return true;
          }
          if (_fieldStaticAttachableHead.OID == nOid)
          {
            return true;
          }
        }        
        
        return OnInternalIsReferencedInHierarchy(nOid);
      }
      catch (Exception ex)
      {
        Logger.DoLog("AttachableHead.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    }
    #endregion

    #endregion
  }
}
