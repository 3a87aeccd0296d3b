using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ServiceModel;
using System.Net.Sockets;
using System.Runtime.Serialization;

using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;


#pragma warning disable 0419
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
  /// <summary>
  /// Summary description for TapeReserve.
  /// </summary>
  [Serializable()]
  public sealed class TapeReserve : NonServerObjectBase, ITapeReserve, IReserve, IObject, IDeserializationCallback, IProxy, IUndo
  {
    /// <summary>
    /// Owned feeder-offset sub-object. LoadData keeps the existing instance and reloads it in place
    /// when the OID and object type match, swaps in another proxy when they differ, and sets null
    /// when the data carries none. A delete notification for its OID also clears it, and a create
    /// notification only fills it while it is null or has OID 0.
    /// </summary>
    private FeederOffset _fieldFeederOffset;
    /// <summary>
    /// Map from VerificationAttributeType to attribute proxy. It is created once, either by the
    /// notification-based constructors or by the first LoadData, and later loads merge into it
    /// instead of replacing it. For non-resource objects its Adding, Removing and Clearing events
    /// are wired to handlers that send each change to the service.
    /// </summary>
    private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<VerificationAttributeType, VerificationAttribute> _fieldVerificationAttributes;
    /// <summary>
    /// Reserve-type object fetched through GetOrCreateStatic. LoadData assigns it only for the
    /// three object-type codes it tests, and a delete notification matching its OID sets it back to
    /// null.
    /// </summary>
    private IReserveType _fieldReserveType;
    /// <summary>
    /// Local copies of the four primitive properties, from here through _fieldHeadWaitTime. Getters
    /// return them without a remote call. Setters change them only after the service call succeeds,
    /// and LoadData, update notifications and IUndo.Undo may overwrite them as well.
    /// </summary>
    private int _fieldTapePitch;
    private bool _fieldComponentIsFixed;
    private int _fieldCycleTime;
    private int _fieldHeadWaitTime;
    /// <summary>
    /// Cached Component proxy resolved from _fieldComponentId. It stays null until the Component
    /// getter or a Find or hierarchy method resolves it, and LoadData resets it to null so the next
    /// read resolves it again from the coupler.
    /// </summary>
    private Component _fieldComponent;
    /// <summary>
    /// Holds only the component's OID as delivered by the service. It is readonly, so LoadData and
    /// reference update notifications refresh the same coupler instance in place, and IsLoaded on
    /// it tells whether there is an OID to resolve.
    /// </summary>
    private readonly Coupler _fieldComponentId = new Coupler();

    #region Public constructors
    /// <summary>
    /// Constructor for TapeReserve with initial property values specified
    /// </summary>
    /// <param name="nTapePitch">Tape Pitch: For fine-tuning purposes when working with spacing between successive components in a tape.  Default: 0 mm.</param>
    /// <param name="bComponentIsFixed">Component Is Fixed: True ensures component remains with assigned feeder (and assigned order from left to right in the feeder) after optimization. Default: False.</param>
    /// <param name="nCycleTime">CycleTime: Wait Time (in ms) until a feeder is ready for a subsequent component to be picked up.</param>
    /// <param name="nHeadWaitTime">Head Wait Time: Read only. For feeders, HeadWaitTime is the time (in ms) the Head is waiting for the component to available for pick up. For INozzleChangerType, HeadWaitTime consists of the time the head remains with the nozzle changer while the nozzle change occurs.</param>
    /// <remarks>This method only works when connecting to one SPI adapter. Please use TapeReserve(ProxyArch.Session session) if you are connecting to more than one adapter.</remarks>
    [Obsolete("This constructor only works when connecting to one SPI adapter. Please use TapeReserve(ProxyArch.Session session) if you are connecting to more than one adapter.")]
    public TapeReserve(int? nTapePitch, bool? bComponentIsFixed, int? nCycleTime, int? nHeadWaitTime)
       
    {
      // The start message is logged only when debug logging is enabled.
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting TapeReserve(nTapePitch,bComponentIsFixed,nCycleTime,nHeadWaitTime)");
      }
    
    // The scope covers the whole retry loop. An exception rethrown from the catch-all leaves the
    // using block before Commit, so the scope is disposed uncommitted.
    using (TransactionScope transExplicit = new TransactionScope(SessionInstance))
      {
    
      // Attempt counter passed by reference to ReliableChannelHelper. Besides the success break
      // and a rethrown exception, the loop ends only when the counter reaches
      // SessionInstance.MaxNumberOfRetryAttempts.
      int numberOfRetries = 0;
      // Creation and LoadData run under LockObject, so other calls on this proxy that take the
      // same lock wait until the fields are filled.
      lock (LockObject) 
      {
      // If MaxNumberOfRetryAttempts is zero or less the body never runs, nothing is created on the
      // service, and execution still goes on to Commit.
      while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
      {
    
      try 
      {
    
        // While the session says the service is down and is not initializing, a pass only asks the
        // helper to check the connection, which may move the counter. The create call is tried on
        // a later pass.
        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
        {
          ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
        }
        else
        {
          
          // Builds the data contract for the service. Only arguments that have a value are copied,
          // so a null argument leaves that field at whatever default the contract object has.
          Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeReserve instanceData = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeReserve();
          if(nTapePitch.HasValue) instanceData.TapePitch = nTapePitch.Value;
          if(bComponentIsFixed.HasValue) instanceData.ComponentIsFixed = bComponentIsFixed.Value;
          if(nCycleTime.HasValue) instanceData.CycleTime = nCycleTime.Value;
          if(nHeadWaitTime.HasValue) instanceData.HeadWaitTime = nHeadWaitTime.Value;
          // The service creates the object from the initial data and returns its data, and
          // LoadData copies that into the proxy fields and registers the proxy in the session
          // cache.
          LoadData(
            GetChannel().CreateWithInitialData(
                instanceData
                )
            );
          // A successful call marks the service alive, so later calls on this session skip the
          // connection probe until something resets the flag.
          SessionInstance.IsServiceAlive = true;
          
          break;
        }
      }
    
      catch (CommunicationException communicationException)
      {
        // Communication and socket failures go to the helper together with the counter. The loop
        // then tries again while attempts remain, and if none remain it ends without an exception
        // of its own.
        ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, communicationException, SessionInstance);
      }
      catch (SocketException socketException)
      {
        ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, socketException, SessionInstance);
      }
      catch (Exception exception)
      {
         // Any other exception is logged with the constructor signature and rethrown unchanged,
         // which leaves both the loop and the transaction scope uncommitted.
         Logger.DoLog(
           "TapeReserve(int? nTapePitch,bool? bComponentIsFixed,int? nCycleTime,int? nHeadWaitTime): Got exception!",
           Logger.LogLevel.Error,
           exception);
        throw;
      }
      }
      }
              // Reached after a successful break but also after the attempts run out, so in that
              // case the transaction commits although no object was created and no field was
              // loaded.
              transExplicit.Commit();
    }
    }
    
    
    /// <summary>
    /// Constructor for TapeReserve with initial property values specified
    /// </summary>
    /// <param name="nTapePitch">Tape Pitch: For fine-tuning purposes when working with spacing between successive components in a tape.  Default: 0 mm.</param>
    /// <param name="bComponentIsFixed">Component Is Fixed: True ensures component remains with assigned feeder (and assigned order from left to right in the feeder) after optimization. Default: False.</param>
    /// <param name="nCycleTime">CycleTime: Wait Time (in ms) until a feeder is ready for a subsequent component to be picked up.</param>
    /// <param name="nHeadWaitTime">Head Wait Time: Read only. For feeders, HeadWaitTime is the time (in ms) the Head is waiting for the component to available for pick up. For INozzleChangerType, HeadWaitTime consists of the time the head remains with the nozzle changer while the nozzle change occurs.</param>
    /// <param name="session">ProxyArch.Session object that signifies a specific session to use.</param>
    public TapeReserve(int? nTapePitch, bool? bComponentIsFixed, int? nCycleTime, int? nHeadWaitTime, ProxyArch.Session session)
     :
        base(session)
    {
      // Same steps as the obsolete overload above. Here the caller's session is given to the base
      // class, so SessionInstance, the lock and the channel all refer to that session.
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting TapeReserve(nTapePitch,bComponentIsFixed,nCycleTime,nHeadWaitTime)");
      }
    
    // Commit is skipped only when the catch-all rethrows; running out of attempts still commits.
    using (TransactionScope transExplicit = new TransactionScope(SessionInstance))
      {
    
      int numberOfRetries = 0;
      lock (LockObject) 
      {
      while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
      {
    
      try 
      {
    
        // Connection probe first, create call on a later pass, as in the overload above.
        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
        {
          ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
        }
        else
        {
          
          Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeReserve instanceData = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeReserve();
          if(nTapePitch.HasValue) instanceData.TapePitch = nTapePitch.Value;
          if(bComponentIsFixed.HasValue) instanceData.ComponentIsFixed = bComponentIsFixed.Value;
          if(nCycleTime.HasValue) instanceData.CycleTime = nCycleTime.Value;
          if(nHeadWaitTime.HasValue) instanceData.HeadWaitTime = nHeadWaitTime.Value;
          // The returned data goes through LoadData, which assigns the OID this proxy uses for all
          // later channel calls.
          LoadData(
            GetChannel().CreateWithInitialData(
                instanceData
                )
            );
          SessionInstance.IsServiceAlive = true;
          
          break;
        }
      }
    
      catch (CommunicationException communicationException)
      {
        ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, communicationException, SessionInstance);
      }
      catch (SocketException socketException)
      {
        ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, socketException, SessionInstance);
      }
      catch (Exception exception)
      {
         Logger.DoLog(
           "TapeReserve(int? nTapePitch,bool? bComponentIsFixed,int? nCycleTime,int? nHeadWaitTime, ProxyArch.Session session): Got exception!",
           Logger.LogLevel.Error,
           exception);
        throw;
      }
      }
      }
              // Commits the creation once the loop exits without an exception.
              transExplicit.Commit();
    }
    }
    #endregion Public constructors
    #region OnBusinessRuleChecking methods
    /// <summary>
    /// Hook run after AssignComponentAndOffset commits, outside the lock. It calls
    /// BusinessRuleReload and then returns the service's result unchanged, so the caller sees
    /// exactly what the service reported.
    /// </summary>
    bool OnAssignComponentAndOffsetBusinessRuleCheck(bool proxyReturn, Component pComponent, FeederOffset pFeederOffset, bool bIsFixed)
    {
      BusinessRuleReload();
      return proxyReturn;
    }
    /// <summary>
    /// Hook run after ResetUserDefinedPickupPosition commits. It does no further work and only
    /// returns false.
    /// </summary>
    bool OnResetUserDefinedPickupPositionBusinessRuleCheck()
    {
      return false;
    }
    /// <summary>
    /// Obtain total PUP (Pickup Position) value for floor component, ignoring any possible search radius
    /// </summary>
    /// <param name="lStartTrack">physical track to start on</param>
    /// <param name="pComponentShape">Shape to consider in calculation</param>
    /// <param name="dPickupAngle">Angle to consider in calculation</param>
    /// <returns>PUPValue</returns>
    public int GetPUPValue(int lStartTrack, ComponentShape pComponentShape, System.Double dPickupAngle)
    {
      // Unlike most remote calls here, this one has no connection-alive probe, no transaction and
      // no catch-all inside the loop. Any exception other than a communication or socket error
      // leaves the loop at once and reaches the outer catch, which logs and rethrows it.
      try
      {
        System.Int32 lStartTrack__inner = lStartTrack;
        // A null shape is sent as a null OID rather than dereferenced. Otherwise its long OID is
        // sent, so the service looks the shape up by id.
        System.Nullable<System.Int64> pComponentShape__innerOid = (pComponentShape != null ? (System.Nullable<System.Int64>)pComponentShape.OID_Long : null);
        System.Double dPickupAngle__inner = (System.Double)dPickupAngle;

        // The result is kept as object and only unboxed to Int32 at the return.
        object proxyReturn = null;

                int numberOfRetries = 0;
               lock (LockObject)
                {
                 while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
                 {
                   try
                   {
                    // The channel is asked for again on each attempt, and the call carries this
                    // object's OID, its parent id and the server object id so the service can
                    // locate it.
                    proxyReturn = GetChannel().GetPUPValue_Long(OID_Long, ParentId_Long, ServerObjectId, lStartTrack__inner, pComponentShape__innerOid, dPickupAngle__inner);
                      break;
                   }
                   catch (CommunicationException communicationException)
                   {
                     ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, communicationException, SessionInstance);
                   }
                   catch (SocketException socketException)
                   {
                     ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, socketException, SessionInstance);
                   }
                 }
                }
                

        // If every attempt failed, proxyReturn is still null here, so the unboxing cast throws and
        // the outer catch logs and rethrows that exception.
        return
          (Int32)
          proxyReturn
          ;
      }
      catch (Exception exception)
      {
         // Errors are logged with the method name before being rethrown unchanged.
         Logger.DoLog(
           "TapeReserve:GetPUPValue(): Got exception!",
           Logger.LogLevel.Error,
           exception);
        throw;
      }
    }
    /// <summary>
    /// Run after the ComponentObject setter commits. Reload fetches the reserve's data again so the
    /// cached fields match the service, and then the object is registered with the session through
    /// RequiresReloadOnRollback.
    /// </summary>
    private void OnBusinessRuleCheckSetComponentObject()
    {
      Reload();
      SessionInstance.RequiresReloadOnRollback(this);
    }
    /// <summary>
    /// Hook for GetCalculatedPUPValue that returns the service's value unchanged.
    /// </summary>
    int OnGetCalculatedPUPValueBusinessRuleCheck(int proxyReturn)
    {
      return proxyReturn;
    }

    #endregion OnBusinessRuleChecking methods

    #region Implementation of IDeserializationCallback
    /// <summary>
    /// Runs once binary deserialization of this Serializable object is complete. It binds the
    /// object to the session that is initializing deserialization, adds resource objects to that
    /// session's static cache under their OID, and then restores parent links, in that order.
    /// </summary>
    void IDeserializationCallback.OnDeserialization(object sender)
    {
      SetSessionInstance(Session.InitializingSessionForDeserialization);
        // A missing session or a non-resource object skips the cache registration, and parent
        // links are still restored.
        if (_session != null && IsResourceObject)
        {
          _session.ObjectCache.AddStaticNonServer(OID_Long, this);
        }
      SetParentsAfterDeserialization();
    }
    #endregion Implementation of IDeserializationCallback

    #region Non-public Construction
    /// <summary>
    /// Create a new TapeReserve
    /// </summary>
    /// <remarks>This method only works when connecting to one SPI adapter. Please use TapeReserve(ProxyArch.Session session) if you are connecting to more than one adapter.</remarks>
    [Obsolete("This constructor only works when connecting to one SPI adapter. Please use TapeReserve(ProxyArch.Session session) if you are connecting to more than one adapter.")]
    public TapeReserve()

    {
      // Creates an empty object on the service and loads its data. Unlike the constructors that
      // send initial values, this one opens no transaction scope.
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting TapeReserve()");
      }
      
      int numberOfRetries = 0;
      lock (LockObject) 
      {
      
      while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
      {
        try 
        {
          // Probe the connection while the service is marked down and the session is not
          // initializing; create on a later pass.
          if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
          {
            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
          }
          else
          {
            // Create returns the new object's data, and LoadData copies it into this proxy and
            // assigns its OID.
            LoadData(GetChannel().Create());
            SessionInstance.IsServiceAlive = true;
            
            break;
          }
        }
        catch (CommunicationException communicationException)
        {
          ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, communicationException, SessionInstance);
        }
        catch (SocketException socketException)
        {
          ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, socketException, SessionInstance);
        }
        catch (Exception exception)
        {
          // Other failures are logged and rethrown, and nothing is loaded in that case.
          Logger.DoLog(
            "TapeReserve(): Got exception!",
            Logger.LogLevel.Error,
            exception);
          throw;
        }
      }
      }
    }
    /// <summary>
    /// Create a new TapeReserve
    /// </summary>
    /// <param name="session">ProxyArch.Session object that signifies a specific session to use.</param>
    public TapeReserve(ProxyArch.Session session)
     :
        base(session)
    {
      // Same as the parameterless constructor, but bound to the session given by the caller
      // through the base class.
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting TapeReserve()");
      }
      
      int numberOfRetries = 0;
      lock (LockObject) 
      {
      
      while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
      {
        try 
        {
          if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
          {
            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
          }
          else
          {
            // The new object's data is loaded into this proxy, which assigns the OID used by all
            // later calls.
            LoadData(GetChannel().Create());
            SessionInstance.IsServiceAlive = true;
            
            break;
          }
        }
        catch (CommunicationException communicationException)
        {
          ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, communicationException, SessionInstance);
        }
        catch (SocketException socketException)
        {
          ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, socketException, SessionInstance);
        }
        catch (Exception exception)
        {
          Logger.DoLog(
            "TapeReserve(ProxyArch.Session session): Got exception!",
            Logger.LogLevel.Error,
            exception);
          throw;
        }
      }
      }
    }


    
    
    /// <summary>
    /// Wraps data already fetched from the service for a given parent, with no remote call of its
    /// own. The order is fixed: SetParent, then LoadData, then registration in the parent's
    /// server-object sub-object cache, so the object is registered only after its OID has been set.
    /// </summary>
    internal TapeReserve(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeReserve data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, ProxyArch.Session session)
        :
      base(session)
    {
      SetParent(parent, true, true);
      LoadData(data);
      this.AddToServerObjectSubObjectCache(parent);
    }
    /// <summary>
    /// Same as the overload above, except that SetParent gets false as its second argument and the
    /// association id is stored in _aid, which OnUpdatedAssociation later sends to the service.
    /// </summary>
    internal TapeReserve(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeReserve data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, AssociationId aid, ProxyArch.Session session)
        :
      base(session)
    {
      SetParent(parent, false, true);
      LoadData(data);
      _aid = aid;
      this.AddToServerObjectSubObjectCache(parent);
    }

    
    /// <summary>
    /// CreateObject
    /// </summary>
    /// <param name="notificationCreate">notificationCreate</param>
    /// <param name="parent">parent</param>
    /// <param name="session">session</param>
    internal TapeReserve(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, NotificationCreateSubObject notificationCreate, ProxyArch.Session session)
        :
      base(session, notificationCreate)
    {
      // Builds the proxy from a create notification instead of fetched data. The base class
      // receives the notification, any included update packets are applied to the fields, and an
      // empty verification-attribute map is created with its handlers; LoadData is not called.
      SetParent(parent, false, true);
      UpdateObjectType(ObjectType.TapeReserve);
      // A create notification may come without an update part, and then the primitive fields stay
      // at their default values.
      if (notificationCreate.NotificationUpdate != null)
      {
        ProcessUpdateNotification(notificationCreate.NotificationUpdate);
      }
	// The map is bound to the TapeReserve_m_spVerificationAttributes association and starts empty.
	// Create notifications for that association fill it later through ProcessCreateNotification.
	_fieldVerificationAttributes = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.VerificationAttributeType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.VerificationAttribute>(SessionInstance, this, AssociationId.TapeReserve_m_spVerificationAttributes, false, new List<bool> {false});
	// From here on every local add, remove or clear on the map is sent to the service by these
	// handlers.
	_fieldVerificationAttributes.DictionaryAdding += OnVerificationAttributesAdding;
	_fieldVerificationAttributes.DictionaryRemoving += OnVerificationAttributesRemoving;
	_fieldVerificationAttributes.DictionaryClearing += OnVerificationAttributesClearing;
      // The object counts as loaded although LoadData never ran for it.
      IsLoaded = true;
      this.AddToServerObjectSubObjectCache(parent);
    }
    /// <summary>
    /// Creates an empty proxy that the parent holds under association aid, with an empty
    /// verification-attribute map and wired handlers. The constructor itself makes no service call
    /// and does not run LoadData.
    /// </summary>
    internal TapeReserve(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, AssociationId aid, ProxyArch.Session session)
        :
      base(session)
    {
      SetParent(parent, false, true);
      UpdateObjectType(ObjectType.TapeReserve);
	_fieldVerificationAttributes = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.VerificationAttributeType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.VerificationAttribute>(SessionInstance, this, AssociationId.TapeReserve_m_spVerificationAttributes, false, new List<bool> {false});
	_fieldVerificationAttributes.DictionaryAdding += OnVerificationAttributesAdding;
	_fieldVerificationAttributes.DictionaryRemoving += OnVerificationAttributesRemoving;
	_fieldVerificationAttributes.DictionaryClearing += OnVerificationAttributesClearing;
      _aid = aid;
      IsLoaded = true;
      this.AddToServerObjectSubObjectCache(parent);
    }
    /// <summary>
    /// Accepts data typed as the base contract. Data that is not TapeReserve data is ignored
    /// without an error, and the proxy keeps its current fields.
    /// </summary>
    internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
    {
      Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeReserve instanceData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeReserve;
      if (instanceData != null)
      {
        LoadData(instanceData);
      }
    }
    /// <summary>
    /// Copies a TapeReserve data contract into the proxy under LockObject. It remaps the OID, sets
    /// the base data, caches the proxy, copies the primitives, reconciles the feeder offset,
    /// verification attributes and reserve type, stores the component OID and drops the cached
    /// component. IsLoaded is false while this runs and true again at the end.
    /// </summary>
    internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeReserve data)
    {
		lock (LockObject)
		{
			// A resource object loads only once. A second call on a loaded resource object returns
			// here without touching any field, so Reload cannot refresh it.
			if (IsLoaded && IsResourceObject)
			{
				return;
			}
			Logger.DoLog("Loading TapeReserve with OID: {0}",  data.OID_Long);
			IsLoaded = false;

			// A negative OID that the session's MapOids table holds is replaced by the mapped id,
			// and the data object itself is changed too. For example, data with OID -5 and
			// MapOids[-5] = 1200 loads as 1200, while -5 with no entry stays -5.
			if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
			{
				data.OID_Long = SessionInstance.MapOids[data.OID_Long];
			}
			SetOid(data.OID_Long);
			// The base class data is loaded only after the OID has been set.
			base.LoadData(data);
			// The proxy is added to the session's cache of newly created non-server objects under
			// its possibly remapped OID.
			SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
			_fieldTapePitch = data.TapePitch;
			_fieldComponentIsFixed = data.ComponentIsFixed;
			_fieldCycleTime = data.CycleTime;
			_fieldHeadWaitTime = data.HeadWaitTime;

			if (data.FeederOffset != null)
			{
				// The existing feeder offset is reused only when both OID and object type match.
				// It then reloads in place, so references that callers already hold stay valid.
				if (_fieldFeederOffset != null && _fieldFeederOffset.OID_Long == data.FeederOffset.OID_Long && (int)_fieldFeederOffset.ObjectType == data.FeederOffset.ObjectType_Int)
				{
					_fieldFeederOffset.LoadData(data.FeederOffset);
				}
				else
				{
					// Otherwise a proxy for this data is fetched or created, with this reserve as
					// parent and the feeder-offset association.
					_fieldFeederOffset = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederOffset, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FeederOffset>(SessionInstance, data.FeederOffset, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.TapeReserve_m_spFeederOffset, false);
				}
			}
			else
			{
				// Data without a feeder offset clears the link.
				_fieldFeederOffset = null;
			}

			// First load: the map is built now. Resource objects get one without an association id
			// and without change handlers, so later edits to their map are not sent to the
			// service.
			if (_fieldVerificationAttributes == null)
			{
				if (IsResourceObject)
				{
					_fieldVerificationAttributes = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.VerificationAttributeType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.VerificationAttribute>(SessionInstance, this, false, new List<bool> {false});
				}
				else
				{
					_fieldVerificationAttributes = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.VerificationAttributeType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.VerificationAttribute>(SessionInstance, this, AssociationId.TapeReserve_m_spVerificationAttributes, false, new List<bool> {false});
					_fieldVerificationAttributes.DictionaryAdding += OnVerificationAttributesAdding;
					_fieldVerificationAttributes.DictionaryRemoving += OnVerificationAttributesRemoving;
					_fieldVerificationAttributes.DictionaryClearing += OnVerificationAttributesClearing;
				}
				
        // On the first load every entry is added. The int key is cast to
        // VerificationAttributeType, and the value is resolved to a proxy whose parent is the map
        // itself.
        if (data.VerificationAttributes_Int != null)
        {
          foreach (KeyValuePair<int, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VerificationAttribute> item in data.VerificationAttributes_Int)
          {
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.VerificationAttributeType key = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.VerificationAttributeType)item.Key;
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VerificationAttribute remoteItemData = item.Value;
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.VerificationAttribute newItemData = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VerificationAttribute, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.VerificationAttribute>(SessionInstance, remoteItemData, _fieldVerificationAttributes, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.TapeReserve_m_spVerificationAttributes, false);
            _fieldVerificationAttributes.AddInternal(key, newItemData, -1);
          }
        }
			}
			else
			{
				// Later loads merge instead of rebuilding. The collection helper returns the
				// existing keys that must be removed and, through majorKeyToUpdate, the keys whose
				// items must be replaced.
				if (data.VerificationAttributes_Int != null)
				{
					Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.VerificationAttributeType, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VerificationAttribute> majorKeyToUpdate = null;
					Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.VerificationAttributeType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.VerificationAttribute> majorkeysToBeRemoved = CollectionHelper.GetItemsToBeRemovedPrimiveKeyEnum<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.VerificationAttributeType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.VerificationAttribute, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VerificationAttribute>(_fieldVerificationAttributes, data.VerificationAttributes_Int, out majorKeyToUpdate);
					foreach (KeyValuePair<int, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VerificationAttribute> item in data.VerificationAttributes_Int)
					{
						Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.VerificationAttributeType key = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.VerificationAttributeType)item.Key;
						Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VerificationAttribute remoteItemData = item.Value;
						Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.VerificationAttribute newItemData = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VerificationAttribute, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.VerificationAttribute>(SessionInstance, remoteItemData, _fieldVerificationAttributes, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.TapeReserve_m_spVerificationAttributes, false);
						// A key new to the map is added. A key already present and listed in
						// majorKeyToUpdate is removed and added again with the new proxy. A
						// present key that is not listed keeps its current item.
						if (!_fieldVerificationAttributes.ContainsKey(key))
						{
							_fieldVerificationAttributes.AddInternal(key, newItemData, -1);
						}
						else
						{
							if (majorKeyToUpdate.ContainsKey(key))
							{
								_fieldVerificationAttributes.RemoveInternal(key);
								_fieldVerificationAttributes.AddInternal(key, newItemData, -1);
							}
							else
							{
								_fieldVerificationAttributes.ContainsKey(key);
							}
						}
					}
					// Removals are done after the merge loop, so the keys added or replaced above
					// are final before stale keys go.
					foreach (KeyValuePair<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.VerificationAttributeType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.VerificationAttribute> kvp in majorkeysToBeRemoved)
					{
						_fieldVerificationAttributes.RemoveInternal(kvp.Key);
					}
					// After all removals, each removed item that is not null gets the map as its
					// parent again and is registered in its sub-object cache once more.
					foreach (KeyValuePair<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.VerificationAttributeType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.VerificationAttribute> kvp in majorkeysToBeRemoved)
					{
						if (kvp.Value != null)
						{
							kvp.Value.SetParent(_fieldVerificationAttributes, false, true);
							kvp.Value.AddToServerObjectSubObjectCache(_fieldVerificationAttributes);
						}
					}
				}
				else
				{
          // Data without a verification map empties the existing map through ClearInternal, and
          // the Clearing handler that sends the clear to the service is not called along this
          // path.
          _fieldVerificationAttributes.ClearInternal();
				}
			}

			// The object-type code of the reserve-type data decides which contract type it is cast
			// to and which static proxy GetOrCreateStatic returns. The three checks are separate
			// ifs, so a code other than these three leaves _fieldReserveType at the value it had
			// before this load.
			if (data.ReserveType != null)
			{
				if (data.ReserveType.ObjectType_Int == 32)
				{
					_fieldReserveType = ObjectInstanceHelper.GetOrCreateStatic<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearReserveType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.LinearReserveType>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearReserveType)data.ReserveType);
				}
				if (data.ReserveType.ObjectType_Int == 35)
				{
					_fieldReserveType = ObjectInstanceHelper.GetOrCreateStatic<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFixedReserveType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TapeFixedReserveType>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFixedReserveType)data.ReserveType);
				}
				if (data.ReserveType.ObjectType_Int == 22)
				{
					_fieldReserveType = ObjectInstanceHelper.GetOrCreateStatic<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TrayReserveType>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType)data.ReserveType);
				}
			}
			else
			{
				// Data without a reserve type clears the link.
				_fieldReserveType = null;
			}
			// Only the component's OID is stored here. The Component getter and the Find and
			// hierarchy methods turn it into a proxy when they need one.
			_fieldComponentId.SetOID(data.Component_Long, SessionInstance);
			
			if (IsResourceObject)
			{
				// Resource objects are also put in the session's static cache, the same step
				// OnDeserialization takes.
				SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
			}
  		  	// Dropping the cached component makes the next access resolve it from the coupler that
  		  	// was just updated, so a changed OID cannot leave an old proxy in place.
  		  	_fieldComponent = null;

			UpdateObjectType(ObjectType.TapeReserve);
			
			// OnLoadDataComplete runs while IsLoaded is still false; the flag is set only after it
			// returns.
			OnLoadDataComplete(data);
			IsLoaded = true;
		}
    }
    /// <summary>
    /// Reload
    /// </summary>
    public override void Reload()
    {
        // Fetches the current data by OID, parent id and server object id and passes it to
        // LoadData. For an already loaded resource object LoadData returns at once, so the fetch
        // changes nothing.
        if (Logger.IsDebugEnabled)
        {
          Logger.DoLog("Starting TapeReserve.Reload()");
        }
        
        int numberOfRetries = 0;
        lock (LockObject) 
        {
        
        while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
        {
          try 
          {
            // Probe the connection while the service is marked down, reload on a later pass.
            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
            {
              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
            }
            else
            {
              Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeReserve data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
              LoadData(data);
              SessionInstance.IsServiceAlive = true;
              
              break;
            }
          }
          catch (CommunicationException communicationException)
          {
            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, communicationException, SessionInstance);
          }
          catch (SocketException socketException)
          {
            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, socketException, SessionInstance);
          }
          catch (Exception exception)
          {
           // Failures other than communication and socket errors are logged and rethrown, and the
           // fields keep their previous values.
           Logger.DoLog(
             "TapeReserve.Reload(): Got exception!",
             Logger.LogLevel.Error,
             exception);
            throw;
          }
        }
        }
    }
    #endregion Non-public Construction

	#region Dictionary Handlers
	/// <summary>
	/// Handler for the map's Adding event. It checks the value's session through
	/// ValidateObjectSessionInstances, then sends the key as an int and the value's OID to the
	/// service inside a transaction. It has no retry loop, so any exception passes to whoever
	/// raised the event with the transaction uncommitted; the return value is always -1.
	/// </summary>
	private long OnVerificationAttributesAdding(object sender, DictionaryChangeArgs args)
	{
      long iRetVal = -1;

	  using (TransactionScope transExplicit = new TransactionScope(SessionInstance))
      {
        ValidateObjectSessionInstances(args.Value);
        lock (LockObject)
        {
    	  // The value is cast to VerificationAttribute, so an item of another type throws here
    	  // before anything is sent.
    	  GetChannel().VerificationAttributes_IntAdd_Long(
    	    OID_Long,
    	    ParentId_Long,
    	    ServerObjectId,
    	    (int)args.Key,
    	    ((VerificationAttribute)args.Value).OID_Long);
        }
        // The commit follows the single channel call, after the lock has been released.
        transExplicit.Commit();
      }

      return iRetVal;
	}
	
	/// <summary>
	/// Handler for the Removing event. Only the key is sent, so there is no session check on a
	/// value, and as in the Adding handler there is no retry and the result is always -1.
	/// </summary>
	private long OnVerificationAttributesRemoving(object sender, DictionaryChangeArgs args)
	{
      long iRetVal = -1;

	  using (TransactionScope transExplicit = new TransactionScope(SessionInstance))
      {
        lock (LockObject)
        {
    	  GetChannel().VerificationAttributes_IntRemove_Long(
  	        OID_Long, 
  	        ParentId_Long,
  	        ServerObjectId, 
    	    (int)args.Key);
        }
        transExplicit.Commit();
      }
      
      return iRetVal;
	}
	
	/// <summary>
	/// Handler for the Clearing event. The whole map is cleared on the service in one call for this
	/// reserve, inside a transaction and without retry.
	/// </summary>
	private long OnVerificationAttributesClearing(object sender, DictionaryChangeArgs args)
	{
      long iRetVal = -1;

	  using (TransactionScope transExplicit = new TransactionScope(SessionInstance))
      {
        lock (LockObject)
        {
    	  GetChannel().VerificationAttributes_IntClear_Long(
  	        OID_Long, 
  	        ParentId_Long,
  	        ServerObjectId);
        }
        transExplicit.Commit();
      }
      
      return iRetVal;
	}
	#endregion Dictionary Handlers

    #region Public instance properties
    /// <summary>
    /// FeederOffset
    /// </summary>
    /// <remarks>Link to the FeederOffset object, which affects where SIPLACE Pro will look for a component in a feeder's reserve.  Not used by the Line Computer.</remarks>
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Link to the FeederOffset object, which affects where SIPLACE Pro will look for a component in a feeder's reserve.  Not used by the Line Computer.")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Model(true)]
    [PropertyStereoType(PropertyType.Composite)]
    public FeederOffset FeederOffset
    {
      get
      {
        return _fieldFeederOffset;
      }
    }
    /// <summary>
    /// Tape Reserve Verification Attributes
    /// </summary>
    /// <remarks>Contains the map of VerificationAttributeTypes and the belonging values. This attributes have to be additionally verified by a setup verification system.</remarks>
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Contains the map of VerificationAttributeTypes and the belonging values. This attributes have to be additionally verified by a setup verification system.")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Model(true)]
    [CollectionType("VerificationAttributeType", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Enum, PropertyId.VerificationAttributeCollection_Token1)]
    [CollectionType("VerificationAttribute", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.VerificationAttributeCollection_Token2)]
    [PropertyStereoType(PropertyType.Collection)]
    public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<VerificationAttributeType, VerificationAttribute> VerificationAttributes
    {
      get
      {
        return _fieldVerificationAttributes;
      }
    }
    /// <summary>
    /// Link to the Component.  In case the Component object is not set, returns null.
    /// </summary>
    /// <remarks>The Component object stores pick-up information unique to a particular type of electronic/mechanical device to be mounted on a board.  Use this type of link to maintain a live connection to a component.
    /// 
    /// The getter for this property returns a link to the Component object for a feeder when appropriate. If a Component is not applicable (e.g. for a tooling or conveyor feeder), then this property  will return null; no matter what was originally assigned to it.
    /// </remarks>
    [Model(false)]
    public Component ComponentObject
    {
      // Unlike the Component property, this getter asks the service on every read and neither uses
      // nor fills _fieldComponent or the coupler. A null result from the service gives null;
      // otherwise the server proxy is fetched or created from the session cache.
      get
      {
        Component value = null;
        int numberOfRetries = 0;
        lock (LockObject) 
        {
        
        // If every attempt fails with a communication or socket error, value is still null and the
        // getter returns null instead of throwing.
        while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
        {
          try 
          {
            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
            {
              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
            }
            else
            {
              Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Component remoteResult = GetChannel().get_ComponentObjectNi_Long(OID_Long, ParentId_Long, ServerObjectId);
              if (remoteResult != null)
              {
                value = ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Component, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Component>(SessionInstance, remoteResult);
              }
              SessionInstance.IsServiceAlive = true;
              
              break;
            }
          }
          catch (CommunicationException communicationException)
          {
            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, communicationException, SessionInstance);
          }
          catch (SocketException socketException)
          {
            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, socketException, SessionInstance);
          }
          catch (Exception exception)
          {
           Logger.DoLog(
             "TapeReserve:ProxyBiz.Component ComponentObject: Got exception!",
             Logger.LogLevel.Error,
             exception);
            throw;
          }
        }
        }
        return value;
      }
      set
      {
        // Reading the current link goes through the getter above and so costs one remote call of
        // its own before anything is written.
        Component oldValue = ComponentObject;
        // Returns early when the new value equals the current one or both are null. For example,
        // old X and new X returns, old null and new null returns, and old null with new X goes on
        // to write.
        if (oldValue != null && oldValue.Equals(value) || oldValue == null && value == null)
        { return; }
        // The value is checked by ValidateObjectSessionInstances before the transaction opens and
        // before any write.
        ValidateObjectSessionInstances(value);
      using (TransactionScope transExplicit = new TransactionScope(SessionInstance))
        {
        int numberOfRetries = 0;
        lock (LockObject) 
        {
        while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
        {
          try 
          {
            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
            {
              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
            }
            else
            {
              // A component is sent by its OID through the Ref call, while null goes through a
              // different call with a null argument.
              if (value != null)
              {
                GetChannel().set_ComponentObjectRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
              }
              else
              {
                GetChannel().set_ComponentObject_Long(OID_Long, ParentId_Long, ServerObjectId, null);
              }
              SessionInstance.IsServiceAlive = true;
              
              break;
            }
          }
          catch (CommunicationException communicationException)
          {
            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, communicationException, SessionInstance);
          }
          catch (SocketException socketException)
          {
            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, socketException, SessionInstance);
          }
          catch (Exception exception)
          {
           Logger.DoLog(
             "TapeReserve:ProxyBiz.Component ComponentObject: Got exception!",
             Logger.LogLevel.Error,
             exception);
            throw;
          }
        }
        }
            // Commits after the loop, including when the attempts ran out without a write.
            transExplicit.Commit();
      }
        
        // Runs after the commit and outside the lock. It reloads the reserve and registers it
        // through RequiresReloadOnRollback; no RollbackManager entry is recorded for this
        // property, unlike the primitive setters.
        OnBusinessRuleCheckSetComponentObject();
      }
    }
    /// <summary>
    /// Obtain the ReserveType object associated with the reserve
    /// </summary>
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Obtain the ReserveType object associated with the reserve")]
    [Model(true)]
    public IReserveType ReserveType
    {
      get
      {
        return _fieldReserveType;
      }
    }
    /// <summary>
    /// HasUserDefinedPickupPosition
    /// </summary>
    /// <remarks>Determine whether the PUP (Pickup position) value of the tape reserve has been customized</remarks>
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Determine whether the PUP (Pickup position) value of the tape reserve has been customized")]
    [Model(false)]
    public bool HasUserDefinedPickupPosition
    {
      get
      {
        // Read live from the service on each access. With no session it returns false without a
        // call, and it also returns false if every attempt fails.
        Boolean value = false;
        if (SessionInstance == null)
        {
          return value;
        }
        int numberOfRetries = 0;
        lock (LockObject) 
        {
        
        while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
        {
          try 
          {
            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
            {
              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
            }
            else
            {
              // The service decides the answer, and nothing is cached in the proxy.
              value = GetChannel().get_HasUserDefinedPickupPosition_Long(OID_Long, ParentId_Long, ServerObjectId);
              SessionInstance.IsServiceAlive = true;
              
              break;
            }
          }
          catch (CommunicationException communicationException)
          {
            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, communicationException, SessionInstance);
          }
          catch (SocketException socketException)
          {
            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, socketException, SessionInstance);
          }
          catch (Exception exception)
          {
           Logger.DoLog(
             "TapeReserve:bool HasUserDefinedPickupPosition: Got exception!",
             Logger.LogLevel.Error,
             exception);
            throw;
          }
        }
        }
        return value;
      }
    }
    /// <summary>
    /// CanOverrideAutomaticTapeFeederPickUpPosition
    /// </summary>
    [Model(false)]
    public bool CanOverrideAutomaticTapeFeederPickUpPosition
    {
      get
      {
        // Same read pattern as HasUserDefinedPickupPosition: live on each access, false with no
        // session or when the attempts run out.
        Boolean value = false;
        if (SessionInstance == null)
        {
          return value;
        }
        int numberOfRetries = 0;
        lock (LockObject) 
        {
        
        while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
        {
          try 
          {
            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
            {
              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
            }
            else
            {
              value = GetChannel().get_CanOverrideAutomaticTapeFeederPickUpPosition_Long(OID_Long, ParentId_Long, ServerObjectId);
              SessionInstance.IsServiceAlive = true;
              
              break;
            }
          }
          catch (CommunicationException communicationException)
          {
            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, communicationException, SessionInstance);
          }
          catch (SocketException socketException)
          {
            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, socketException, SessionInstance);
          }
          catch (Exception exception)
          {
           Logger.DoLog(
             "TapeReserve:bool CanOverrideAutomaticTapeFeederPickUpPosition: Got exception!",
             Logger.LogLevel.Error,
             exception);
            throw;
          }
        }
        }
        return value;
      }
    }
    /// <summary>
    /// SupportedPickUpPositionValues
    /// </summary>
    [Model(false)]
    public System.Collections.ArrayList SupportedPickUpPositionValues
    {
      get
      {
        // Returns the service's list as an ArrayList. The result is null when there is no session
        // or when every attempt fails, so callers must handle null.
        System.Collections.ArrayList value = null;
        if (SessionInstance == null)
        {
          return value;
        }
        int numberOfRetries = 0;
        lock (LockObject) 
        {
        
        while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
        {
          try 
          {
            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
            {
              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
            }
            else
            {
              value = GetChannel().get_SupportedPickUpPositionValues_Long(OID_Long, ParentId_Long, ServerObjectId);
              SessionInstance.IsServiceAlive = true;
              
              break;
            }
          }
          catch (CommunicationException communicationException)
          {
            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, communicationException, SessionInstance);
          }
          catch (SocketException socketException)
          {
            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, socketException, SessionInstance);
          }
          catch (Exception exception)
          {
           Logger.DoLog(
             "TapeReserve:System.Collections.ArrayList SupportedPickUpPositionValues: Got exception!",
             Logger.LogLevel.Error,
             exception);
            throw;
          }
        }
        }
        return value;
      }
    }
    /// <summary>
    /// Tape Pitch
    /// </summary>
    /// <remarks>For fine-tuning purposes when working with spacing between successive components in a tape.  Default: 0 mm.</remarks>
    [DefaultValue(0)]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("For fine-tuning purposes when working with spacing between successive components in a tape.  Default: 0 mm.")]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    public int TapePitch
    {
      get
      {
        return _fieldTapePitch;
      }
      set
      {
        // Setting the current value returns without a remote call, so no transaction is opened and
        // no rollback entry is recorded.
        if (_fieldTapePitch.Equals(value))
        {
          return;
        }
        using (TransactionScope transExplicit = new TransactionScope(SessionInstance))
        {
        int numberOfRetries = 0;
        lock (LockObject) 
        {
        while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
        {
          try 
          {
            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
            {
              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
            }
            else
            {
              // The service is written first. Only after it succeeds is the old value recorded and
              // the field changed, so a failed call leaves both the field and the rollback record
              // untouched.
              GetChannel().set_TapePitch_Long(OID_Long, ParentId_Long, ServerObjectId, value);
              // The old value must be recorded before the assignment below overwrites it. For
              // example, changing the pitch from 0 to 4 records 0 under TapeReserve_TapePitch and
              // then stores 4.
              RollbackManager.Set(_fieldTapePitch, PropertyId.TapeReserve_TapePitch, this);
              _fieldTapePitch = value;
              SessionInstance.IsServiceAlive = true;
              
              break;
            }
          }
          catch (CommunicationException communicationException)
          {
            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, communicationException, SessionInstance);
          }
          catch (SocketException socketException)
          {
            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, socketException, SessionInstance);
          }
          catch (Exception exception)
          {
           Logger.DoLog(
             "TapeReserve:int TapePitch: Got exception!",
             Logger.LogLevel.Error,
             exception);
            throw;
          }
        }
        }
            // Commits even when the attempts ran out; in that case the field keeps its old value.
            transExplicit.Commit();
        }
      }
    }
    /// <summary>
    /// Component Is Fixed
    /// </summary>
    /// <remarks>True ensures component remains with assigned feeder (and assigned order from left to right in the feeder) after optimization. Default: False.</remarks>
    [DefaultValue(false)]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("True ensures component remains with assigned feeder (and assigned order from left to right in the feeder) after optimization. Default: False.")]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    public bool ComponentIsFixed
    {
      get
      {
        return _fieldComponentIsFixed;
      }
      set
      {
        // Same write pattern as TapePitch: an equal value returns at once, otherwise service
        // first, then rollback record, then field.
        if (_fieldComponentIsFixed.Equals(value))
        {
          return;
        }
        using (TransactionScope transExplicit = new TransactionScope(SessionInstance))
        {
        int numberOfRetries = 0;
        lock (LockObject) 
        {
        while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
        {
          try 
          {
            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
            {
              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
            }
            else
            {
              GetChannel().set_ComponentIsFixed_Long(OID_Long, ParentId_Long, ServerObjectId, value);
              // The old flag is recorded under TapeReserve_ComponentIsFixed before the field
              // changes.
              RollbackManager.Set(_fieldComponentIsFixed, PropertyId.TapeReserve_ComponentIsFixed, this);
              _fieldComponentIsFixed = value;
              SessionInstance.IsServiceAlive = true;
              
              break;
            }
          }
          catch (CommunicationException communicationException)
          {
            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, communicationException, SessionInstance);
          }
          catch (SocketException socketException)
          {
            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, socketException, SessionInstance);
          }
          catch (Exception exception)
          {
           Logger.DoLog(
             "TapeReserve:bool ComponentIsFixed: Got exception!",
             Logger.LogLevel.Error,
             exception);
            throw;
          }
        }
        }
            transExplicit.Commit();
        }
      }
    }
    /// <summary>
    /// CycleTime
    /// </summary>
    /// <remarks>Wait Time (in ms) until a feeder is ready for a subsequent component to be picked up.</remarks>
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 360000)]
    [DefaultValue(0)]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Wait Time (in ms) until a feeder is ready for a subsequent component to be picked up.")]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    public int CycleTime
    {
      get
      {
        return _fieldCycleTime;
      }
      set
      {
        // The setter does no range check of its own, while the RangeValue attribute above declares
        // 0 to 360000. An equal value returns without a call.
        if (_fieldCycleTime.Equals(value))
        {
          return;
        }
        using (TransactionScope transExplicit = new TransactionScope(SessionInstance))
        {
        int numberOfRetries = 0;
        lock (LockObject) 
        {
        while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
        {
          try 
          {
            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
            {
              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
            }
            else
            {
              GetChannel().set_CycleTime_Long(OID_Long, ParentId_Long, ServerObjectId, value);
              // The old cycle time is recorded under TapeReserve_CycleTime before the field
              // changes; for example 500 replaced by 800 records 500.
              RollbackManager.Set(_fieldCycleTime, PropertyId.TapeReserve_CycleTime, this);
              _fieldCycleTime = value;
              SessionInstance.IsServiceAlive = true;
              
              break;
            }
          }
          catch (CommunicationException communicationException)
          {
            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, communicationException, SessionInstance);
          }
          catch (SocketException socketException)
          {
            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, socketException, SessionInstance);
          }
          catch (Exception exception)
          {
           Logger.DoLog(
             "TapeReserve:int CycleTime: Got exception!",
             Logger.LogLevel.Error,
             exception);
            throw;
          }
        }
        }
            transExplicit.Commit();
        }
      }
    }
    /// <summary>
    /// Head Wait Time
    /// </summary>
    /// <remarks>Read only. For feeders, HeadWaitTime is the time (in ms) the Head is waiting for the component to available for pick up. For INozzleChangerType, HeadWaitTime consists of the time the head remains with the nozzle changer while the nozzle change occurs.</remarks>
    [DefaultValue(0)]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Read only. For feeders, HeadWaitTime is the time (in ms) the Head is waiting for the component to available for pick up. For INozzleChangerType, HeadWaitTime consists of the time the head remains with the nozzle changer while the nozzle change occurs.")]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    public int HeadWaitTime
    {
      get
      {
        return _fieldHeadWaitTime;
      }
      set
      {
        // Same write pattern as the other primitive setters: an equal value returns at once,
        // otherwise service first, then rollback record, then field.
        if (_fieldHeadWaitTime.Equals(value))
        {
          return;
        }
        using (TransactionScope transExplicit = new TransactionScope(SessionInstance))
        {
        int numberOfRetries = 0;
        lock (LockObject) 
        {
        while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
        {
          try 
          {
            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
            {
              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
            }
            else
            {
              GetChannel().set_HeadWaitTime_Long(OID_Long, ParentId_Long, ServerObjectId, value);
              // The old value is recorded under TapeReserve_HeadWaitTime before the field changes.
              RollbackManager.Set(_fieldHeadWaitTime, PropertyId.TapeReserve_HeadWaitTime, this);
              _fieldHeadWaitTime = value;
              SessionInstance.IsServiceAlive = true;
              
              break;
            }
          }
          catch (CommunicationException communicationException)
          {
            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, communicationException, SessionInstance);
          }
          catch (SocketException socketException)
          {
            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, socketException, SessionInstance);
          }
          catch (Exception exception)
          {
           Logger.DoLog(
             "TapeReserve:int HeadWaitTime: Got exception!",
             Logger.LogLevel.Error,
             exception);
            throw;
          }
        }
        }
            transExplicit.Commit();
        }
      }
    }
    /// <summary>
    /// Component
    /// </summary>
    /// <remarks>Link to the Component as held by the reserve; resolved from its coupler when first requested.</remarks>
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("The Component object stores pick-up information unique to a particular type of electronic/mechanical device to be mounted on a board.  Use this type of link to maintain a live connection to a component.")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
    [DefaultValue(null)]
    [Model(true)]
    [PropertyStereoType(PropertyType.Coupler)]
    public Component Component
    {
      get
      {
        // Returns the cached proxy when there is one. Otherwise it resolves the proxy from the
        // coupler only if the coupler holds an OID, and caches the result. With no OID it returns
        // null and caches nothing, so a later call checks the coupler again; this getter makes no
        // channel call of its own.
        if (_fieldComponent != null)
        {
          return _fieldComponent;
        }
        if (_fieldComponentId.IsLoaded)
        {
          _fieldComponent = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Component>(SessionInstance, _fieldComponentId);
        }
        return _fieldComponent;
      }
    }
	#endregion Public instance properties
    
    #region Business Methods

    /// <summary>
    /// Obtain total PUP (Pickup position) value to be used on the real floor
    /// Attention: PUP value depends on actual component placement before call of this method
    /// </summary>
    /// <returns>Calculated PUP value for real floor</returns>
    public double GetPUPYOffset()
    {
      try
      {

        // Starts at 0.0, which is what the method returns if every attempt fails.
        Double value = new Double();

        int numberOfRetries = 0;
        lock (LockObject) 
        {
        while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
        {
          try 
          {
            // Communication and socket errors are retried. This read has no transaction and no
            // catch-all inside the loop, so other errors reach the outer catch, which logs and
            // rethrows them.
            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
            {
              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
            }
            else
            {
              value = GetChannel().GetPUPYOffset_Long(OID_Long, ParentId_Long, ServerObjectId);
              SessionInstance.IsServiceAlive = true;
              
              break;
            }
          }
          catch (CommunicationException communicationException)
          {
            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, communicationException, SessionInstance);
          }
          catch (SocketException socketException)
          {
            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, socketException, SessionInstance);
          }
        }
        }
        return
          (Double)
          value
          ;
      }
      catch (Exception exception)
      {
         Logger.DoLog(
           "TapeReserve.GetPUPYOffset(): Got exception!",
           Logger.LogLevel.Error,
           exception);
        throw;
      }
    }

    /// <summary>
    /// Assign component and feeder offset to reserve
    /// </summary>
    /// <param name="pComponent">assign component (can be null)</param>
    /// <param name="pFeederOffset"> feeder offset (can be null)</param>
    /// <param name="bIsFixed">true if component should be fixed in reserve</param>
    /// <returns>true if successfull</returns>
    public bool AssignComponentAndOffset(Component pComponent, FeederOffset pFeederOffset, bool bIsFixed)
    {
      try
      {
        // Null arguments are sent as null OIDs. For example, a null component and a feeder offset
        // with OID 77 send (null, 77, bIsFixed).
        System.Nullable<System.Int64> pComponent__innerOid = (pComponent != null ? (System.Nullable<System.Int64>)pComponent.OID_Long : null);
        System.Nullable<System.Int64> pFeederOffset__innerOid = (pFeederOffset != null ? (System.Nullable<System.Int64>)pFeederOffset.OID_Long : null);
        System.Boolean bIsFixed__inner = (System.Boolean)bIsFixed;

        // Stays false if the attempts run out, and false is then passed to the hook and returned.
        Boolean proxyReturn = false;
        using (TransactionScope transExplicit = new TransactionScope(SessionInstance))
        {

        int numberOfRetries = 0;
        lock (LockObject) 
        {
        while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
        {
          try 
          {
            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
            {
              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
            }
            else
            {
              proxyReturn = GetChannel().AssignComponentAndOffset_Long(OID_Long, ParentId_Long, ServerObjectId, pComponent__innerOid, pFeederOffset__innerOid, bIsFixed__inner);
              SessionInstance.IsServiceAlive = true;
              
              break;
            }
          }
          catch (CommunicationException communicationException)
          {
            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, communicationException, SessionInstance);
          }
          catch (SocketException socketException)
          {
            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, socketException, SessionInstance);
          }
        }
        }
                transExplicit.Commit();
        }

        // Runs after the commit and outside the lock, so the hook's reload sees the service state
        // that includes this assignment.
        proxyReturn = OnAssignComponentAndOffsetBusinessRuleCheck(proxyReturn, pComponent, pFeederOffset, bIsFixed);

        return
          (Boolean)
          proxyReturn
          ;
      }
      catch (Exception exception)
      {
         Logger.DoLog(
           "TapeReserve.AssignComponentAndOffset(): Got exception!",
           Logger.LogLevel.Error,
           exception);
        throw;
      }
    }
    /// <summary>
    /// Reset the PUP customization of the object
    /// </summary>
    public void ResetUserDefinedPickupPosition()
    {
      try
      {
    // A write with no local field change. The cached fields are not refreshed here, and the hook
    // that follows does no extra work.
    using (TransactionScope transExplicit = new TransactionScope(SessionInstance))
        {
        int numberOfRetries = 0;
        lock (LockObject) 
        {
        while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
        {
          try 
          {
            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
            {
              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
            }
            else
            {
              GetChannel().ResetUserDefinedPickupPosition_Long(OID_Long, ParentId_Long, ServerObjectId);
              SessionInstance.IsServiceAlive = true;
              
              break;
            }
          }
          catch (CommunicationException communicationException)
          {
            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, communicationException, SessionInstance);
          }
          catch (SocketException socketException)
          {
            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, socketException, SessionInstance);
          }
        }
        }
            transExplicit.Commit();
        }
        // Called only after the transaction has committed.
        OnResetUserDefinedPickupPositionBusinessRuleCheck();
      }
      catch (Exception exception)
      {
         Logger.DoLog(
           "TapeReserve.ResetUserDefinedPickupPosition(): Got exception!",
           Logger.LogLevel.Error,
           exception);
        throw;
      }
    }
    /// <summary>
    /// True PUP value (ignoring user-defined PUP) 
    /// </summary>
    /// <returns> Calculated PUP value</returns>
    public int GetCalculatedPUPValue()
    {
      try
      {

        Int32 proxyReturn = 0;
        // value starts at 0, so exhausted attempts return 0 after the hook.
        Int32 value = new Int32();

    // A transaction scope surrounds this read as well, committed after the loop.
    using (TransactionScope transExplicit = new TransactionScope(SessionInstance))
        {
        int numberOfRetries = 0;
        lock (LockObject) 
        {
        while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
        {
          try 
          {
            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
            {
              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
            }
            else
            {
              // The service result is cast to Int32 before it is stored.
              value = (Int32)GetChannel().GetCalculatedPUPValue_Long(OID_Long, ParentId_Long, ServerObjectId);
              SessionInstance.IsServiceAlive = true;
              
              break;
            }
          }
          catch (CommunicationException communicationException)
          {
            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, communicationException, SessionInstance);
          }
          catch (SocketException socketException)
          {
            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, socketException, SessionInstance);
          }
        }
      	  // Copied once, inside the lock but after the loop ends, whether the loop ended by
      	  // success or by running out of attempts.
      	  proxyReturn = value;
        }
            transExplicit.Commit();
        }

        // The hook returns the value unchanged.
        proxyReturn =
          OnGetCalculatedPUPValueBusinessRuleCheck(
          proxyReturn);

        return
          (Int32)
          proxyReturn
          ;
      }
      catch (Exception exception)
      {
         Logger.DoLog(
           "TapeReserve.GetCalculatedPUPValue(): Got exception!",
           Logger.LogLevel.Error,
           exception);
        throw;
      }
    }
	#endregion Business Methods

	#region BroadcastNotification releated methods 
	#endregion BroadcastNotification releated methods 
    #region Non-public instance methods
    #region Notification methods
    /// <summary>
    /// Update Associations based on a Notification
    /// </summary>
    protected override void OnUpdatedAssociation()
    {
        // Tells the service that an association of this object changed, sending _aid as an int.
        // _aid is set here only by the two constructors that take an association id; otherwise it
        // holds whatever the base class set.
        if (Logger.IsDebugEnabled)
        {
          Logger.DoLog("Starting TapeReserve.OnUpdatedAssociation()");
        }
        
        int numberOfRetries = 0;
        lock (LockObject) 
        {
        
        while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
        {
          try 
          {
            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
            {
              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
            }
            else
            {
              // The same ServerObjectId value is passed both as the first argument and as the
              // server object id.
              GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
              SessionInstance.IsServiceAlive = true;
              
              break;
            }
          }
          catch (CommunicationException communicationException)
          {
            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, communicationException, SessionInstance);
          }
          catch (SocketException socketException)
          {
            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, socketException, SessionInstance);
          }
          catch (Exception exception)
          {
            Logger.DoLog(
              "TapeReserve.OnUpdatedAssociation(): Got exception!",
              Logger.LogLevel.Error,
              exception);
            throw;
          }
        }
        }
    }

    /// <summary>
    /// Every remote call in this class goes through here. The session manager is asked for the
    /// ITapeReserve channel of this proxy's session on each call and each attempt, so a retry after
    /// a communication error uses whatever channel the manager holds at that time.
    /// </summary>
    private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ITapeReserve GetChannel()
    {
      return
        SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ITapeReserve>("ITapeReserve", SessionInstance);
    }

    object IProxy.GetProxy()
    {
      // Gives IProxy users the raw service channel for this session.
      return GetChannel();
    }
    /// <summary>
    /// Process Cretate notification
    /// </summary>
    /// <param name="notificationCreate">Create</param>
    internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
    {
      // Routes a create notification by its association id: feeder offset, verification
      // attributes, or the custom hook for any other id.
      switch ((AssociationId)notificationCreate.AID_Int)
      {
        case AssociationId.TapeReserve_m_spFeederOffset:
        {
          // A feeder-offset proxy is built from the notification only if none exists or the
          // current one has OID 0; otherwise the notification leaves the field unchanged.
          if (_fieldFeederOffset == null || _fieldFeederOffset.OID_Long == 0)
          {
            _fieldFeederOffset = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FeederOffset>(SessionInstance, notificationCreate, this);
          }
        }
          break;
        case AssociationId.TapeReserve_m_spVerificationAttributes:
        {
		  // The map handles creation of its own items. This requires _fieldVerificationAttributes
		  // to have been created by LoadData or by a notification constructor.
		  _fieldVerificationAttributes.ProcessCreateNotification(notificationCreate);
        }
          break;
        default:
          OnCustomProcessCreateNotification(notificationCreate);
          break;
      }
    }
    internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
    {
      // Checks the sub-objects by OID in this order: feeder offset, verification attributes,
      // reserve type, then the custom hook. The first match is detached and true is returned; a
      // matched feeder offset or reserve type is also removed from the named server parent when
      // there is one.
      if (_fieldFeederOffset != null && _fieldFeederOffset.OID_Long == nDeleteSubObjectOid)
      {
        if (ServerParentNamed != null)
        {
          ServerParentNamed.RemoveSubObject(_fieldFeederOffset);
        }
        _fieldFeederOffset = null;
        return true;
      }
      // The map removes a matching item itself and reports whether it found one.
      if (_fieldVerificationAttributes.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
      {
        return true;
      }
      if (_fieldReserveType != null && _fieldReserveType.OID_Long == nDeleteSubObjectOid)
      {
        if (ServerParentNamed != null)
        {
          ServerParentNamed.RemoveSubObject(_fieldReserveType);
        }
        _fieldReserveType = null;
        return true;
      }
      
      // No built-in sub-object matched, so the custom hook decides the result.
      return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
    }
    /// <summary>
    /// Process Update notification
    /// </summary>
    /// <param name="notificationUpdate">Update</param>
    internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
    {
      // Applies each packet to its field through SetVersionAndUpdate together with the packet's
      // version. Packets are handled in order, and property ids not listed here go to the custom
      // hook.
      foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
      {
        int version = packet.Version;
        switch ((PropertyId)packet.PropertyId_Int)
        {

          case PropertyId.TapeReserve_FeederOffset:
              
            // The packet value is cast to the field's type, so a value of a different type throws
            // InvalidCastException and the remaining packets are not applied.
            SetVersionAndUpdate(PropertyId.TapeReserve_FeederOffset, version, ref _fieldFeederOffset, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FeederOffset)packet.NewValue);
            break;
          case PropertyId.TapeReserve_TapePitch:

            SetVersionAndUpdate(PropertyId.TapeReserve_TapePitch, version, ref _fieldTapePitch, (System.Int32)packet.NewValue);
  
            break;
          case PropertyId.TapeReserve_ComponentIsFixed:

            SetVersionAndUpdate(PropertyId.TapeReserve_ComponentIsFixed, version, ref _fieldComponentIsFixed, (System.Boolean)packet.NewValue);
  
            break;
          case PropertyId.TapeReserve_CycleTime:

            SetVersionAndUpdate(PropertyId.TapeReserve_CycleTime, version, ref _fieldCycleTime, (System.Int32)packet.NewValue);
  
            break;
          case PropertyId.TapeReserve_HeadWaitTime:

            SetVersionAndUpdate(PropertyId.TapeReserve_HeadWaitTime, version, ref _fieldHeadWaitTime, (System.Int32)packet.NewValue);
  
            break;
          case PropertyId.TapeReserve_ComponentRef:
            // A component reference update carries only a long OID. It is passed together with
            // both the cached proxy and the coupler, so the reference can be updated through both.
            SetVersionAndUpdateReference(PropertyId.TapeReserve_ComponentRef, version, ref _fieldComponent, _fieldComponentId, (long)packet.NewValue);
            break;

          default:
            OnCustomProcessUpdateNotification(packet);
            break;
        }
      }
    }
    #endregion Notification methods

    /// <summary>
    /// FindObject
    /// </summary>
    /// <param name="nOid">nOid</param>
    /// <returns>Found Object or null if not found</returns>
    /// <remarks>Please use the new overloaded method which uses OID of the type long.</remarks>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject FindObject(int nOid)
    {
      // The int overloads widen the OID to long and delegate to the long overloads.
      return FindObject((long)nOid);
    }
      /// <summary>
      /// FindObject
      /// </summary>
      /// <param name="nOid">nOid</param>
      /// <returns>Found Object or null if not found</returns>
    public override IObject FindObject(long nOid)
    {
      // Wraps InternalFindObject with logging. The finally block logs found or not found even when
      // the search throws, and the exception is then rethrown.
      IObject proxyReturn = null;
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting TapeReserve[{1}]:FindObject({0})", nOid, OID_Long);
      }
      
      try
      {
        proxyReturn = InternalFindObject(nOid);
      }
      catch (Exception exception)
      {
        Logger.DoLog(
          "TapeReserve.FindObject(): Got exception!",
          Logger.LogLevel.Error,
          exception);
        throw;
      }
      finally
      {
        if (proxyReturn != null)
        {
          Logger.DoLog("TapeReserve[{2}].FindObject({0}) found object type: {1}", nOid, proxyReturn.GetType().Name, OID_Long);
        }
        else
        {
          Logger.DoLog("TapeReserve[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
        }
      }
      return proxyReturn;
    }
    /// <summary>
    /// FindObjectDeep
    /// </summary>
    /// <param name="nOid">nOid</param>
    /// <returns>Found Object or null if not found</returns>
    /// <remarks>Please use the new overloaded method which uses OID of the type long.</remarks>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject FindObjectDeep(int nOid)
    {
      return FindObjectDeep((long)nOid);
    }
      /// <summary>
      /// FindObjectDeep
      /// </summary>
      /// <param name="nOid">nOid</param>
      /// <returns>Found Object or null if not found</returns>
    public override IObject FindObjectDeep(long nOid)
    {
      // Same wrapper as FindObject around the deep search, which also covers the component.
      IObject proxyReturn = null;
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting TapeReserve[{1}]:FindObjectDeep({0})", nOid, OID_Long);
      }
      
      try
      {
        proxyReturn = InternalFindObjectDeep(nOid);
      }
      catch (Exception exception)
      {
        Logger.DoLog(
          "TapeReserve.FindObjectDeep(): Got exception!",
          Logger.LogLevel.Error,
          exception);
        throw;
      }
      finally
      {
        if (proxyReturn != null)
        {
          Logger.DoLog("TapeReserve[{2}].FindObjectDeep({0}) found object type: {1}", nOid, proxyReturn.GetType().Name, OID_Long);
        }
        else
        {
          Logger.DoLog("TapeReserve[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
        }
      }
      return proxyReturn;
    }
    public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
    {
      // A null dictionary is rejected before any logging or search. The finally block then logs
      // the size of the dictionary, which may include entries the caller put there before the
      // call.
      if (dictServerObjects == null)
      {
        throw new ArgumentNullException("dictServerObjects");
      }
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting TapeReserve[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
      }
      
      try
      {
        InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
      }
      catch (Exception exception)
      {
        Logger.DoLog(
          "TapeReserve.GetChildServerObjects(): Got exception!",
          Logger.LogLevel.Error,
          exception);
        throw;
      }
      finally
      {
          Logger.DoLog("TapeReserve[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
      }
      
    }
    public override void GetChildSubObjects(List<IObject> childObjects)
    {
      // A null list is rejected before the search, and errors from the walk are logged and
      // rethrown.
      if (childObjects == null)
      {
        throw new ArgumentNullException("childObjects");
      }
      
      try
      {
        InternalGetChildSubObjects(childObjects);
      }
      catch (Exception exception)
      {
        Logger.DoLog(
          "TapeReserve.GetChildSubObjects(): Got exception!",
          Logger.LogLevel.Error,
          exception);
        throw;
      }
    }
    /// <summary>
    /// FindServerObject
    /// </summary>
    /// <param name="nServerObjectId">nServerObjectId</param>
    /// <returns>Found Object or null if not found</returns>
    /// <remarks>Please use the new overloaded method which uses OID of the type long.</remarks>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject FindServerObject(int nServerObjectId)
    {
      return FindServerObject((long)nServerObjectId);
    }
      /// <summary>
      /// FindServerObject
      /// </summary>
      /// <param name="nServerObjectId">nServerObjectId</param>
      /// <returns>Found Object or null if not found</returns>
    public override IObject FindServerObject(long nServerObjectId)
    {
      // Same wrapper as FindObject around InternalFindServerObject.
      IObject proxyReturn = null;
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting TapeReserve[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
      }
      
      try
      {
        proxyReturn = InternalFindServerObject(nServerObjectId);
      }
      catch (Exception exception)
      {
        Logger.DoLog(
          "TapeReserve.FindServerObject(): Got exception!",
          Logger.LogLevel.Error,
          exception);
        throw;
      }
      finally
      {
        if (proxyReturn != null)
        {
          Logger.DoLog("TapeReserve[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, proxyReturn.GetType().Name, OID_Long);
        }
        else
        {
          Logger.DoLog("TapeReserve[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
        }
      }
      return proxyReturn;
    }
    /// <summary>
    /// IsReferencedInHierarchy
    /// </summary>
    /// <param name="nOid">nOid</param>
    /// <returns>Object referenced in hierachy</returns>
    /// <remarks>Please use the new overloaded method which uses OID of the type long.</remarks>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override bool IsReferencedInHierarchy(int nOid)
    {
      return IsReferencedInHierarchy((long)nOid);
    }
      /// <summary>
      /// IsReferencedInHierarchy
      /// </summary>
      /// <param name="nOid">nOid</param>
      /// <returns>Object referenced in hierachy</returns>
    public override bool IsReferencedInHierarchy(long nOid)
    {
			// The result is logged in the finally block, so false is logged even when the walk
			// throws.
			bool proxyReturn = false;
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting TapeReserve[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
      }
      
      try
      {
        proxyReturn = InternalIsReferencedInHierarchy(nOid);
      }
      catch (Exception exception)
      {
        Logger.DoLog(
          "TapeReserve.IsReferencedInHierarchy(): Got exception!",
          Logger.LogLevel.Error,
          exception);
        throw;
      }
      finally
      {
        Logger.DoLog("TapeReserve[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, proxyReturn, OID_Long);
      }
      return proxyReturn;
    }
#region IUndo implementation
    void IUndo.Undo(UndoOperation operation)
    {
      // Restores a primitive field from the first entry of the undo operation without calling the
      // service. Only operation[0] is read, and only the four primitives are handled here; every
      // other property id goes to OnCustomUndo.
      UndoProperty op1 = operation[0];
      Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId nPropertyId = op1.Id;
      object origValue = op1.Value;
#pragma warning disable 0219
      switch (nPropertyId)
      {
        case PropertyId.TapeReserve_TapePitch:
        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" +
        OID_Long.ToString() + "] PropertyId [" + nPropertyId + "] Value ] [" + _fieldTapePitch +
         "] Orig Value = [" + (origValue != null ? origValue.ToString() : null) + "].", "Undo");
        // oldField is declared in this first case and reused by the later cases, since all switch
        // sections share one scope.
        object oldField = _fieldTapePitch;
        // The unboxing cast requires the stored value to be exactly an Int32, and a null value
        // throws. For example, an entry (TapeReserve_TapePitch, 4) sets _fieldTapePitch back to 4.
        _fieldTapePitch = (System.Int32)origValue;
          origValue = oldField;

          break;
        case PropertyId.TapeReserve_ComponentIsFixed:
        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" +
        OID_Long.ToString() + "] PropertyId [" + nPropertyId + "] Value ] [" + _fieldComponentIsFixed +
         "] Orig Value = [" + (origValue != null ? origValue.ToString() : null) + "].", "Undo");
        oldField = _fieldComponentIsFixed;
        // The stored value must be a boxed Boolean for this cast to succeed.
        _fieldComponentIsFixed = (System.Boolean)origValue;
          origValue = oldField;

          break;
        case PropertyId.TapeReserve_CycleTime:
        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" +
        OID_Long.ToString() + "] PropertyId [" + nPropertyId + "] Value ] [" + _fieldCycleTime +
         "] Orig Value = [" + (origValue != null ? origValue.ToString() : null) + "].", "Undo");
        oldField = _fieldCycleTime;
        // Restores the cycle time locally; the service is not told about the change.
        _fieldCycleTime = (System.Int32)origValue;
          origValue = oldField;

          break;
        case PropertyId.TapeReserve_HeadWaitTime:
        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" +
        OID_Long.ToString() + "] PropertyId [" + nPropertyId + "] Value ] [" + _fieldHeadWaitTime +
         "] Orig Value = [" + (origValue != null ? origValue.ToString() : null) + "].", "Undo");
        oldField = _fieldHeadWaitTime;
        // Restores the head wait time locally; the service is not told about the change.
        _fieldHeadWaitTime = (System.Int32)origValue;
          origValue = oldField;

          break;
        default:
          // Property ids outside the four primitives are handled by the custom undo hook.
          origValue = OnCustomUndo(nPropertyId, origValue);
          break;
      }
    }
#pragma warning restore 0219
#endregion IUndo implementation
#pragma warning restore 0626
#region internal methods
    /// <summary>
    /// InternalFindObject
    /// </summary>
    /// <param name="nOid">nOid</param>
    /// <returns>Object found</returns>
    /// <remarks>Please use the new overloaded method which uses OID of the type long.</remarks>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject InternalFindObject(int nOid)
    {
      return InternalFindObject((long)nOid);
    }
      /// <summary>
      /// InternalFindObject
      /// </summary>
      /// <param name="nOid">nOid</param>
      /// <returns>Object found</returns>
    public override IObject InternalFindObject(long nOid)
    {
      // Shallow search: this object, then the feeder offset, the verification map and the reserve
      // type (each one itself, then its own subtree), then the custom hook. The component is not
      // searched, unlike in InternalFindObjectDeep.
      try
      {
        if (OID_Long == nOid)
        {
          return this;
        }
        
        IObject found = null;
        if (_fieldFeederOffset != null)
        {
          if (_fieldFeederOffset.OID_Long == nOid)
          {
            return _fieldFeederOffset;
          }
          // The sub-object is searched through the InternalIObject interface, so the search
          // continues into its own children.
          found = ((InternalIObject)_fieldFeederOffset).InternalFindObject(nOid);
          if (found != null)
          {
            return found;
          }
        }

        if (_fieldVerificationAttributes != null)
        {
          if (_fieldVerificationAttributes.OID_Long == nOid)
          {
            return _fieldVerificationAttributes;
          }
          found = ((InternalIObject)_fieldVerificationAttributes).InternalFindObject(nOid);
          if (found != null)
          {
            return found;
          }
        }

        if (_fieldReserveType != null)
        {
          if (_fieldReserveType.OID_Long == nOid)
          {
            return _fieldReserveType;
          }
          found = ((InternalIObject)_fieldReserveType).InternalFindObject(nOid);
          if (found != null)
          {
            return found;
          }
        }

        // Nothing in the built-in sub-objects matched, so the custom hook gives the result, which
        // may be null.
        found = OnInternalFindObject(nOid);
        return found;
      }
      catch (Exception exception)
      {
        Logger.DoLog(
          "TapeReserve.InternalFindObject(): Got exception!",
          Logger.LogLevel.Error,
          exception);
        throw;
      }
    }
    
    /// <summary>
    /// InternalFindObjectDeep
    /// </summary>
    /// <param name="nOid">nOid</param>
    /// <returns>Object found</returns>
    /// <remarks>Please use the new overloaded method which uses OID of the type long.</remarks>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject InternalFindObjectDeep(int nOid)
    {
      return InternalFindObjectDeep((long)nOid);
    }
      /// <summary>
      /// InternalFindObjectDeep
      /// </summary>
      /// <param name="nOid">nOid</param>
      /// <returns>Object found</returns>
    public override IObject InternalFindObjectDeep(long nOid)
    {
      // Same order as InternalFindObject, with the component added before the custom hook.
      try
      {
        IObject found = null;
        if (OID_Long == nOid)
        {
          return this;
        }
        if (_fieldFeederOffset != null)
        {
          if (_fieldFeederOffset.OID_Long == nOid)
          {
            return _fieldFeederOffset;
          }
          found = ((InternalIObject)_fieldFeederOffset).InternalFindObjectDeep(nOid);
          if (found != null)
          {
            return found;
          }
        }

        if (_fieldVerificationAttributes != null)
        {
          if (_fieldVerificationAttributes.OID_Long == nOid)
          {
            return _fieldVerificationAttributes;
          }
          found = ((InternalIObject)_fieldVerificationAttributes).InternalFindObjectDeep(nOid);
          if (found != null)
          {
            return found;
          }
        }

        if (_fieldReserveType != null)
        {
          if (_fieldReserveType.OID_Long == nOid)
          {
            return _fieldReserveType;
          }
          found = ((InternalIObject)_fieldReserveType).InternalFindObjectDeep(nOid);
          if (found != null)
          {
            return found;
          }
        }

        // A component that has an OID but is not resolved yet is resolved and cached now, so even
        // a search that fails fills _fieldComponent.
        if (_fieldComponent == null && _fieldComponentId.IsLoaded)
        {
			_fieldComponent = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Component>(SessionInstance, _fieldComponentId);
        }
        
        if (_fieldComponent != null)
        {
          if (_fieldComponent.OID_Long == nOid)
          {
            return _fieldComponent;
          }
          // The component's own subtree is searched deeply as well.
          found = ((InternalIObject)_fieldComponent).InternalFindObjectDeep(nOid);
          if (found != null)
          {
            return found;
          }
        }

        found = OnInternalFindObjectDeep(nOid);
        return found;
      }
      catch (Exception exception)
      {
        Logger.DoLog(
          "TapeReserve.InternalFindObjectDeep(): Got exception!",
          Logger.LogLevel.Error,
          exception);
        throw;
      }
    }
    /// <summary>
    /// InternalFindServerObject
    /// </summary>
    /// <param name="nServerObjectId">nServerObjectId</param>
    /// <returns>Server Object found</returns>
    /// <remarks>Please use the new overloaded method which uses OID of the type long.</remarks>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject InternalFindServerObject(int nServerObjectId)
    { 
      return InternalFindServerObject((long)nServerObjectId);
    }
      /// <summary>
      /// InternalFindServerObject
      /// </summary>
      /// <param name="nServerObjectId">nServerObjectId</param>
      /// <returns>Server Object found</returns>
    public override IObject InternalFindServerObject(long nServerObjectId)
    {
      // Each sub-object is asked to search for a server object; this object's own id is not
      // compared. The component matches when the coupler's OID equals the requested id, and it is
      // resolved only on such a match.
      try
      {
        IObject found = null;
        if (_fieldFeederOffset != null)
        {
          found = ((InternalIObject)_fieldFeederOffset).InternalFindServerObject(nServerObjectId);
          if (found != null)
          {
            return found;
          }
        }

        if (_fieldVerificationAttributes != null)
        {
          found = ((InternalIObject)_fieldVerificationAttributes).InternalFindServerObject(nServerObjectId);
          if (found != null)
          {
            return found;
          }
        }

        if (_fieldReserveType != null)
        {
          found = ((InternalIObject)_fieldReserveType).InternalFindServerObject(nServerObjectId);
          if (found != null)
          {
            return found;
          }
        }

          // The coupler's OID is compared without resolving the proxy, so a non-matching component
          // is never created here.
          if (_fieldComponentId.IsLoaded && _fieldComponentId.OID == nServerObjectId)
          {
            if (_fieldComponent == null)
            {
              _fieldComponent = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Component>(SessionInstance, _fieldComponentId);
            }
            Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldComponent.ObjectType);
            return _fieldComponent;
          }
        found = OnInternalFindServerObject(nServerObjectId);
        return found;
      }
      catch (Exception exception)
      {
        Logger.DoLog(
          "TapeReserve.InternalFindServerObject(): Got exception!",
          Logger.LogLevel.Error,
          exception);
        throw;
      }
    }
    /// <summary>
    /// InternalGetChildServerObjects
    /// </summary>
    /// <param name="bOnlyIncludeLoaded">bOnlyIncludeLoaded</param>
    /// <param name="nHierarchyLevel">nHierarchyLevel</param>
    /// <param name="dictServerObjects">dictServerObjects</param>
    public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
    {
      try
      {
        // The level is raised once on entry, so every child is recorded one level deeper than this
        // object. For example, a call with level 0 adds the component with level 1.
        nHierarchyLevel++;
        if (_fieldFeederOffset != null)
        {
          // Resource sub-objects are skipped, along with everything below them.
          if (!_fieldFeederOffset.IsResourceObject)
          {
            ((InternalIObject)_fieldFeederOffset).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
          }
        }

        if (_fieldVerificationAttributes != null)
        {
          if (!_fieldVerificationAttributes.IsResourceObject)
          {
            ((InternalIObject)_fieldVerificationAttributes).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
          }
        }

        if (_fieldReserveType != null)
        {
          if (!_fieldReserveType.IsResourceObject)
          {
            ((InternalIObject)_fieldReserveType).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
          }
        }

        // With bOnlyIncludeLoaded true, a component that is not yet resolved is left out. With
        // false it is resolved from the coupler and cached first.
        if (!bOnlyIncludeLoaded && _fieldComponent == null && _fieldComponentId.IsLoaded)
        {
			_fieldComponent = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Component>(SessionInstance, _fieldComponentId);
        }
        
        if (_fieldComponent != null)
        { 
          if (_fieldComponent.IsServerObject)
          {
            // An entry already present keeps the level recorded first, while the component's own
            // children are still walked.
            if (!dictServerObjects.ContainsKey(_fieldComponent))
            {
              dictServerObjects.Add(_fieldComponent, nHierarchyLevel);
            }
            ((InternalIObject)_fieldComponent).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
          }
        }

        // The custom hook receives the raised level as well.
        OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
      }
      catch (Exception exception)
      {
        Logger.DoLog(
          "TapeReserve.InternalGetChildServerObjects(): Got exception!",
          Logger.LogLevel.Error,
          exception);
        throw;
      }
    }
    /// <summary>
    /// InternalGetChildSubObjects
    /// </summary>
    /// <param name="childObjects">childObjects</param>
    public override void InternalGetChildSubObjects(List<IObject> childObjects)
    {
      try
      {
        // This object is added first, then the walk goes into sub-objects that are neither
        // resource nor named objects. The component is not included in this list.
        childObjects.Add(this);
        if (_fieldFeederOffset != null)
        {
          if (!_fieldFeederOffset.IsResourceObject && !_fieldFeederOffset.IsNamedObject)
          {
            ((InternalIObject)_fieldFeederOffset).InternalGetChildSubObjects(childObjects);
          }
        }

        if (_fieldVerificationAttributes != null)
        {
          if (!_fieldVerificationAttributes.IsResourceObject && !_fieldVerificationAttributes.IsNamedObject)
          {
            ((InternalIObject)_fieldVerificationAttributes).InternalGetChildSubObjects(childObjects);
          }
        }

        if (_fieldReserveType != null)
        {
          if (!_fieldReserveType.IsResourceObject && !_fieldReserveType.IsNamedObject)
          {
            ((InternalIObject)_fieldReserveType).InternalGetChildSubObjects(childObjects);
          }
        }

        // The custom hook may add more sub-objects after the built-in ones.
        OnInternalGetChildSubObjects(childObjects);
      }
      catch (Exception exception)
      {
        Logger.DoLog(
          "TapeReserve.InternalGetChildSubObjects(): Got exception!",
          Logger.LogLevel.Error,
          exception);
        throw;
      }
    }
    /// <summary>
    /// InternalIsReferencedInHierarchy
    /// </summary>
    /// <param name="nOid">nOid</param>
    /// <returns>Object found</returns>
    /// <remarks>Please use the new overloaded method which uses OID of the type long.</remarks>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override bool InternalIsReferencedInHierarchy(int nOid)
    {
      return InternalIsReferencedInHierarchy((long)nOid);
    }
      /// <summary>
      /// InternalIsReferencedInHierarchy
      /// </summary>
      /// <param name="nOid">nOid</param>
      /// <returns>Object found</returns>
    public override bool InternalIsReferencedInHierarchy(long nOid)
    {
      try
      {
        // Same walk as InternalFindObject but returning a bool, with the component checked too.
        // The component is checked only if it has already been resolved; an unresolved coupler is
        // not resolved here.
        if (OID_Long == nOid)
        {
          return true;
        }
        if (_fieldFeederOffset != null)
        {
          if (_fieldFeederOffset.OID_Long == nOid)
          {
            return true;
          }
          if (((InternalIObject)_fieldFeederOffset).InternalIsReferencedInHierarchy(nOid))
          {
            return true;
          }
        }

        if (_fieldVerificationAttributes != null)
        {
          if (_fieldVerificationAttributes.OID_Long == nOid)
          {
            return true;
          }
          if (((InternalIObject)_fieldVerificationAttributes).InternalIsReferencedInHierarchy(nOid))
          {
            return true;
          }
        }

        if (_fieldReserveType != null)
        {
          if (_fieldReserveType.OID_Long == nOid)
          {
            return true;
          }
          if (((InternalIObject)_fieldReserveType).InternalIsReferencedInHierarchy(nOid))
          {
            return true;
          }
        }

        // A component that is still only an OID in the coupler is not counted here.
        if (_fieldComponent != null)
        {
          if (_fieldComponent.OID_Long == nOid)
          {
            return true;
          }
          if (((InternalIObject)_fieldComponent).InternalIsReferencedInHierarchy(nOid))
          {
            return true;
          }
        }

        // Nothing built-in matched, so the custom hook decides.
        return OnInternalIsReferencedInHierarchy(nOid);
      }
      catch (Exception exception)
      {
        Logger.DoLog(
          "TapeReserve.InternalIsReferencedInHierarchy(): Got exception!",
          Logger.LogLevel.Error,
          exception);
        throw;
      }
    }
#endregion internal methods
    #endregion Non-public instance methods
  }
}
#pragma warning restore 0419
