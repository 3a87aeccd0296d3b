/*
 * Client-side proxy for a resistor entity whose only own data is one composite resistance value, a
 * ScaledValueWithTolerances child, kept in step with a remote service. The public constructors,
 * Reload and OnUpdatedAssociation share one retry loop: under LockObject they check whether the
 * service is alive, call the service channel, and pass communication or socket errors to
 * ReliableChannelHelper until the session's retry limit is reached. LoadData copies a data
 * contract into the object, swaps a temporary negative OID for its mapped one, registers the
 * object in the session cache, and reuses or replaces the resistance child. Notification handlers
 * create, drop or update that child as server notifications arrive. The tree-search methods look
 * at this object first, then the resistance child and its subtree, then the OnInternal… hooks.
 */
using System;
using System.ComponentModel;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using System.ServiceModel;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture;


namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
/// <summary>
///	 ElectricalEntityResistor
/// - Represents a resistance including the tolerances. This object is a holder for authored values. Normally measured values are stored in events.
/// </summary>
[Serializable]
public sealed class ElectricalEntityResistor : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
{
    /// <summary>
    /// The single child of this object. It is null when the loaded data has no resistance, or after
    /// a delete notification for its OID. LoadData and the create and update notifications replace
    /// or refresh it.
    /// </summary>
    private ScaledValueWithTolerances _fieldResistance;

    /// <summary>
    /// Runs after the whole object graph is deserialized. The order matters: the session is fixed
    /// first, resource objects are then re-registered in the static cache under OID_Long, and
    /// parent references are restored last.
    /// </summary>
    void IDeserializationCallback.OnDeserialization(object sender)
    {
        //If we call LoadData for non-resource objects the channel gets opened => 
        //We must explicitly take care of the session before we load any data
        SetSessionInstance(Session.InitializingSessionForDeserialization);

        // update [static & non-owned/non-embedded] object in chache with non-serializable references if it has not been deslurilized already.
        if (_session != null && IsResourceObject)
        {
        	_session.ObjectCache.AddStaticNonServer(OID_Long, this);
        }

        // - Non-serializable references to embedded and non-embedded non-resource objects are set
        SetParentsAfterDeserialization();
    }
    #region Object Instance Management

    /// <summary>
    /// This constructor has been deprecated in favor of the overload which takes a reference to the  <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session"/> object as a parameter.
    /// </summary>
    /// <remarks>It works only in cases if you want to connect to one Adapter - which is likely a rare case.</remarks>
    /// <seealso cref="ElectricalEntityResistor(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session)"/>
    [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ElectricalEntityResistor(ProxyArch.Session session) if you are connecting to more than one adapter.")]
    public ElectricalEntityResistor() 
    { 
        if (Logger.IsDebugEnabled)
        {
            Logger.DoLog("Starting ElectricalEntityResistor()");
        }
            // Retry counter shared with ReliableChannelHelper, which takes it by reference, so the
            // loop bound can advance inside the helper. If the counter reaches
            // MaxNumberOfRetryAttempts without a successful call, the loop ends and the
            // constructor returns without having loaded data and without throwing.
            int retryAttempt = 0;
        // The whole create-and-load sequence holds LockObject, so LoadData and notification
        // handlers on this instance cannot interleave with it.
        lock(LockObject)
        {
            while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try {
                    // When the service is known to be down and the session is not initializing,
                    // the channel is not called. ForceCheckAlive runs instead, and continue
                    // re-tests the loop bound with the possibly changed counter.
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) 
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                        continue;
                    }
                    // The service creates the object and returns its data contract, which LoadData
                    // copies into this proxy. The session is marked alive only after the copy
                    // succeeded.
                    LoadData(GetChannel().Create());
                    SessionInstance.IsServiceAlive = true;
                    return;
                } catch (CommunicationException ex) {
                    // Communication and socket failures are handed to the helper and the loop
                    // tries again. Any other exception type is logged and rethrown at once, with
                    // no retry.
                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);
                } catch (System.Net.Sockets.SocketException ex) {
                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);
                } catch (Exception ex) {
                    Logger.DoLog("ElectricalEntityResistor(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }
    }

    /// <summary>
    /// Same create-with-retry sequence as the parameterless constructor, but bound to the given
    /// session through the base constructor instead of a default one.
    /// </summary>
    public ElectricalEntityResistor(Session session) : base(session) 
    {
        if (Logger.IsDebugEnabled)
        {
            Logger.DoLog("Starting ElectricalEntityResistor(ProxyArch.Session session)");
        }
            int retryAttempt = 0;
        lock(LockObject)
        {
            while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) 
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                        continue;
                    }
                    LoadData(GetChannel().Create());
                    SessionInstance.IsServiceAlive = true;
                    return;
                } catch (CommunicationException ex) {
                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);
                } catch (System.Net.Sockets.SocketException ex) {
                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);
                } catch (Exception ex) {
                    Logger.DoLog("ElectricalEntityResistor(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }
    }

    /// <summary>
    /// Builds a child proxy from data that has already been fetched, so the channel is not called.
    /// The parent is set before LoadData runs, and the object joins the parent's sub-object cache
    /// only after its data and OID are in place.
    /// </summary>
    internal ElectricalEntityResistor(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalEntityResistor data, IObject parent, Session session) : base(session) 
    {        
        SetParent(parent, false, true);
        LoadData(data);
        AddToServerObjectSubObjectCache(parent);
    }

    /// <summary>
    /// Same as the previous constructor, but also records the association id. It is assigned after
    /// LoadData, so it is not overwritten by anything LoadData sets.
    /// </summary>
    internal ElectricalEntityResistor(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalEntityResistor data, IObject parent, AssociationId aid, Session session) : base(session) 
    {        
        SetParent(parent, false, true);
        LoadData(data);
        _aid = aid;
        AddToServerObjectSubObjectCache(parent);
    }

    /// <summary>
    /// Builds the proxy from a create notification rather than a data contract. Because LoadData is
    /// not called here, the object type and IsLoaded are set by hand. Property values come only
    /// from the nested update notification, when there is one.
    /// </summary>
    internal ElectricalEntityResistor(IObject parent, NotificationCreateSubObject notificationCreate, Session session) : base(session, notificationCreate)
    {        
        SetParent(parent, false, true);
        UpdateObjectType(ObjectType.ElectricalEntityResistor);

        if (notificationCreate.NotificationUpdate != null)
        {
            ProcessUpdateNotification(notificationCreate.NotificationUpdate);
        }

        IsLoaded = true;
        AddToServerObjectSubObjectCache(parent);
    }

    /// <summary>
    /// Creates an empty, already-loaded proxy under a parent with a known association id. No data
    /// is fetched, and Resistance stays null until a notification fills it.
    /// </summary>
    internal ElectricalEntityResistor(IObject parent, AssociationId aid, Session session) : base(session) 
    {
        SetParent(parent, false, true);
        UpdateObjectType(ObjectType.ElectricalEntityResistor);
        
        _aid = aid;
        IsLoaded = true;

        AddToServerObjectSubObjectCache(parent);
    }

        #endregion // Object Instance Management

        #region Load Data Methods

    /// <summary>
    /// Accepts the base contract type and loads it only if it is really a resistor contract. Any
    /// other type is ignored silently, with no error.
    /// </summary>
    internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
    {
        var dataAs = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalEntityResistor;
        if (dataAs != null)
        {
            LoadData(dataAs);
        }
    }

    /// <summary>
    /// Internal LoadData method to be used only when requested by either the GUI or from within the logic tier.
    /// </summary>
    internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalEntityResistor data) 
    {        
        // The whole load runs under LockObject, so a concurrent notification or Reload cannot see
        // half-copied state.
        lock (LockObject)
        {   
            Logger.DoLog("Loading ElectricalEntityResistor with OID: {0}", data.OID_Long);
            // A resource object that is already loaded is never overwritten here. Because of this,
            // Reload on a loaded resource object leaves its fields unchanged.
            if (IsLoaded && IsResourceObject)
            {
                //we should not auto-update the resource objects!
                //they get refreshed from cache via finders
                return;
            }

            // IsLoaded stays false while loading and becomes true only at the very end. If any
            // step throws, the object is left marked as not loaded.
            IsLoaded = false;
            // A negative OID is a temporary id. If the session has a mapping for it, the contract
            // itself is rewritten before SetOid. For example, -5 mapped to 1234 makes both
            // data.OID_Long and this object's OID 1234. A negative id with no mapping is kept as
            // it is.
            if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
            {
                data.OID_Long = SessionInstance.MapOids[data.OID_Long];
            }
            SetOid(data.OID_Long);

			base.LoadData(data);
			SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

                        // When the incoming child has the same OID and object type as the current
                        // one, it is reloaded in place, so existing references to it stay valid.
                        // Otherwise a child is fetched or created under the resistance association
                        // id.
                        if (data.Resistance != null)
            {
                if (_fieldResistance != null && _fieldResistance.OID_Long == data.Resistance.OID_Long && (int)_fieldResistance.ObjectType == data.Resistance.ObjectType_Int)
                {
                    _fieldResistance.LoadData(data.Resistance);
                }
                else
                {
                    _fieldResistance = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ScaledValueWithTolerances, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ScaledValueWithTolerances>(SessionInstance, data.Resistance, this, AssociationId.ElectricalEntityResistor_m_spResistance, false);
                }
            }
            else
            {
                // A contract without a resistance clears the child, so a load always replaces the
                // previous value and never keeps a stale one.
                _fieldResistance = null;
            }

			// Resource objects are registered in the static cache as well as the newly-created
			// one.
			if (IsResourceObject)
			{
				SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
			}

			UpdateObjectType(ObjectType.ElectricalEntityResistor);

			// The completion hook sees fully copied data before IsLoaded turns true.
			OnLoadDataComplete(data);
			IsLoaded = true;
        }
    }

    #endregion // Load Data Methods
        #region object instance public methods

    #region Synchronisation
    /// <summary>
    /// Fetches fresh data by OID, parent id and server object id, using the same retry loop as the
    /// constructors, and applies it through LoadData.
    /// </summary>
    public override void Reload() 
    {
        if (Logger.IsDebugEnabled)
        {
            Logger.DoLog("Starting ElectricalEntityResistor.Reload()");
        }
            int retryAttempt = 0;
        lock(LockObject)
        {
            while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try 
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) 
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                        continue;
                    }
                    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalEntityResistor dataNew = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                    LoadData(dataNew);

                    SessionInstance.IsServiceAlive = true;
                    return;
                } catch (CommunicationException ex) {
                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);
                } catch (System.Net.Sockets.SocketException ex) {
                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);
                } catch (Exception ex) {
                    Logger.DoLog("ElectricalEntityResistor.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }
    }
    #endregion // Synchronisation


    #region properties
	/// <summary>
	/// Resistance
	///
	/// Doc ADIS OIB Architecture.doc
	/// - Misc/Value
	/// ScaledValue with tolerances of the resistance.
	/// </summary>
	[Model(true)]
	[RangeValue(0, 1000000000)]
	[PropertyStereoType(PropertyType.Composite)]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	[Documentation("ScaledValue with tolerances of the resistance.")]
	public ScaledValueWithTolerances Resistance
	{
		// Read-only. The value changes only through LoadData, the create, delete and update
		// notifications, and in-place reloads of the child.
		get 	
		{
			return _fieldResistance;       
		}
	}


    #endregion // properties
	/// <summary>
	/// Reports an association change to the service, passing ServerObjectId twice, the parent id,
	/// and the association id as an int. It uses the same liveness check and retry handling as
	/// Reload.
	/// </summary>
	protected override void OnUpdatedAssociation() 
	{
	    if (Logger.IsDebugEnabled)
	    {
	        Logger.DoLog("Starting ElectricalEntityResistor.OnUpdatedAssociation()");
	    }
	    int retryAttempt = 0;
	    lock(LockObject)
	    {
	        while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
	        {
	            try 
	            {
	                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) 
	                {
	                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
	                    continue;
	                }

                	GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int) _aid);
	                SessionInstance.IsServiceAlive = true;
	                return;
	            } catch (CommunicationException ex) {
	                ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);
	            } catch (System.Net.Sockets.SocketException ex) {
	                ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);
	            } catch (Exception ex) {
	                Logger.DoLog("ElectricalEntityResistor.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
	                throw;
	            }
	        }
	    }
	}
	#endregion
	#region Support methods

    /// <summary>
    /// Gets the channel from SessionManager on each call, keyed by the service interface name and
    /// this proxy's session.
    /// </summary>
    private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IElectricalEntityResistor GetChannel()
    {
        return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IElectricalEntityResistor>("IElectricalEntityResistor", SessionInstance);
    }

object Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy()
{
	return GetChannel();
}

	#endregion //Support methods


    #region Notification methods

    /// <summary>
    /// Only the resistance association is handled here. A child is created only when none exists or
    /// the current one has OID 0; an existing child with a real OID is kept. Every other
    /// association id goes to the custom hook.
    /// </summary>
    internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
    {
        switch (notificationCreate.AID_Int)
        {
            case (int)AssociationId.ElectricalEntityResistor_m_spResistance:
	            if (_fieldResistance == null || _fieldResistance.OID_Long == 0)
	            {
                    _fieldResistance = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ScaledValueWithTolerances>(SessionInstance, notificationCreate, this);
	            }
                return;
            default:
                OnCustomProcessCreateNotification(notificationCreate);
                return;
        }
    }

    /// <summary>
    /// Returns true when the deleted OID is the resistance child. In that case the child is first
    /// removed from the named server parent, if there is one, and then cleared. Any other OID is
    /// left to the custom hook.
    /// </summary>
    internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
    {
        if (_fieldResistance != null && _fieldResistance.OID_Long == nDeleteSubObjectOid)
        {
            if (ServerParentNamed != null)
            {
                ServerParentNamed.RemoveSubObject(_fieldResistance);
            }
            _fieldResistance = null;
        	return true;
        }
        
        return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
    }

    /// <summary>
    /// Packets are applied in their listed order, each carrying its own version. A resistance
    /// packet replaces the field through SetVersionAndUpdate, and a null NewValue passes the cast
    /// and clears it.
    /// </summary>
    internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
    {
        foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
        {
            int newVersion = packet.Version;
            switch (packet.PropertyId_Int)
            {
                case (int)PropertyId.ElectricalEntityResistor_Resistance:
                    this.SetVersionAndUpdate(PropertyId.ElectricalEntityResistor_Resistance, newVersion, ref _fieldResistance, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ScaledValueWithTolerances)packet.NewValue);
                    break;
                default:
                    OnCustomProcessUpdateNotification(packet);
                    break;
            }
        }
    }

    #endregion // Notification methods



#region Tree Management Methods

    /// <summary>
    /// This method has been deprecated in favor of the overloaded method which takes a variable of type long
    /// </summary>
    /// <param name="nOid"></param>
    /// <returns></returns>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject FindObject(int nOid)
    {
        // The int overload only widens the id and delegates to the long version.
        return FindObject((long)nOid);
    }

    /// <summary>
    /// Wraps InternalFindObject with logging. The finally block logs the outcome even when an
    /// exception is rethrown; in that case objResult is still null, so it logs "did not find".
    /// </summary>
    public override IObject FindObject(long nOid)
    {
        IObject objResult = null;
        if (Logger.IsDebugEnabled)
        {
            Logger.DoLog("Starting ElectricalEntityResistor[{1}]:FindObject({0})", nOid, OID_Long);
        }
        
        try
        {
            objResult = InternalFindObject(nOid);             
        }         
        catch (Exception ex)
        {
            Logger.DoLog("ElectricalEntityResistor.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
            throw;
        }                    
        finally
        {
            if (objResult != null)
			{
                Logger.DoLog("ElectricalEntityResistor[{2}].FindObject({0}) found object type: {1}", nOid, objResult.GetType().Name, OID_Long);
            }
			else
			{
                Logger.DoLog("ElectricalEntityResistor[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
			}
        }
        return objResult;
    }

    /// <summary>
    /// This method has been deprecated in favor of the overloaded method which takes a variable of type long
    /// </summary>
    /// <param name="nOid"></param>
    /// <returns></returns>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject FindObjectDeep(int nOid)
    {
        return FindObjectDeep((long)nOid);
    }

    /// <summary>
    /// Same logging wrapper as FindObject, but around the deep search.
    /// </summary>
    public override IObject FindObjectDeep(long nOid)
    {
        IObject objResult = null;

        if (Logger.IsDebugEnabled)
        {
            Logger.DoLog("Starting ElectricalEntityResistor[{1}]:FindObjectDeep({0})", nOid, OID_Long);
        }

        try
        {
            objResult = InternalFindObjectDeep(nOid);            
        }          
        catch (Exception ex)
        {
            Logger.DoLog("ElectricalEntityResistor.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
            throw;
        }                     
        finally
        {
            if (objResult != null)
			{
                Logger.DoLog("ElectricalEntityResistor[{2}].FindObjectDeep({0}) found object type: {1}", nOid, objResult.GetType().Name, OID_Long);
            }
			else
			{
                Logger.DoLog("ElectricalEntityResistor[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
			}
        }
        return objResult;
    }


    /// <summary>
    /// The null check runs before any logging. The closing log reports the dictionary's total
    /// count, which includes entries that were already there when the method was called.
    /// </summary>
    public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
    {
        if (dictServerObjects == null)
        {
            throw new ArgumentNullException("dictServerObjects");
        }

        if (Logger.IsDebugEnabled)
        {
            Logger.DoLog("Starting ElectricalEntityResistor[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
        }
        try
        {
            InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
        }
        catch (Exception ex)
        {
            Logger.DoLog("ElectricalEntityResistor.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
            throw;
        }                     
        finally
        {
            Logger.DoLog("ElectricalEntityResistor[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
        }
    }

    /// <summary>
    /// Thin wrapper that checks for null and logs and rethrows errors. The collecting itself is
    /// done by InternalGetChildSubObjects.
    /// </summary>
    public override void GetChildSubObjects(List<IObject> childObjects)
    {
        if (childObjects == null)
        {
            throw new ArgumentNullException("childObjects");
        }

        try
        {
            InternalGetChildSubObjects(childObjects);
        }
        catch (Exception ex)
        {
            Logger.DoLog("ElectricalEntityResistor.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
            throw;
        }
    }

    /// <summary>
    /// This method has been deprecated in favor of the overloaded method which takes a variable of type long
    /// </summary>
    /// <param name="nServerObjectId"></param>
    /// <returns></returns>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject FindServerObject(int nServerObjectId)
    {
        return FindServerObject((long)nServerObjectId);
    }

    /// <summary>
    /// Logging wrapper around InternalFindServerObject, with the same finally-based reporting as
    /// FindObject.
    /// </summary>
    public override IObject FindServerObject(long nServerObjectId)
    {
        IObject objResult = null;

        if (Logger.IsDebugEnabled)
        {
            Logger.DoLog("Starting ElectricalEntityResistor[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
        }
        try
        {
            objResult = InternalFindServerObject(nServerObjectId);         
        }        
        catch (Exception ex)
        {
            Logger.DoLog("ElectricalEntityResistor.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
            throw;
        }                    
        finally
        {
            if (objResult != null)
			{
                Logger.DoLog("ElectricalEntityResistor[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, objResult.GetType().Name, OID_Long);
            }
			else
			{
                Logger.DoLog("ElectricalEntityResistor[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
			}
        }
        return objResult;
    }

    /// <summary>
    /// This method has been deprecated in favor of the overloaded method which takes a variable of type long
    /// </summary>
    /// <param name="nOid"></param>
    /// <returns></returns>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override bool IsReferencedInHierarchy(int nOid)
    {
        return IsReferencedInHierarchy((long)nOid);
    }

    /// <summary>
    /// Logging wrapper that returns false if the search result was never set.
    /// </summary>
    public override bool IsReferencedInHierarchy(long nOid)
    {
        bool bIsReferenced = false;
        if (Logger.IsDebugEnabled)
        {
            Logger.DoLog("Starting ElectricalEntityResistor[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
        }
        
        try
        {
            bIsReferenced = InternalIsReferencedInHierarchy(nOid);             
        }         
        catch (Exception ex)
        {
            Logger.DoLog("ElectricalEntityResistor.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
            throw;
        }                    
        finally
        {
            Logger.DoLog("ElectricalEntityResistor[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bIsReferenced, OID_Long);
        }
        return bIsReferenced;
    }


	#region IUndo Custom Members

        /// <summary>
        /// Only the first property of the operation is used. Its value passes through OnCustomUndo
        /// and is written back into the operation; no field of this class is changed directly here.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            var undoProperty = operation[0];

            var propertyId = undoProperty.Id;
	    	object value = undoProperty.Value;

            value = OnCustomUndo(propertyId, value);

            undoProperty.Value = value;
        }

	#endregion


#endregion // Tree Management Methods



    #region Object Tree Internal Methods

    /// <summary>
    /// This method has been deprecated in favor of the overloaded method which takes a variable of type long
    /// </summary>
    /// <param name="nOid"></param>
    /// <returns></returns>    
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject InternalFindObject(int nOid)
    {
        return InternalFindObject((long)nOid);
    }

    /// <summary>
    /// Search order is this object, then the child by OID, then the child's own subtree, then the
    /// custom hook. The first match wins.
    /// </summary>
    public override IObject InternalFindObject(long nOid)
    {
        try
        {
            if (OID_Long == nOid) 
            {
                return this;                         
            }

            IObject objResult = null;                 
            if (_fieldResistance != null)
            {
                if (_fieldResistance.OID_Long == nOid)
                {
                    return _fieldResistance;
                }
                objResult = ((InternalIObject)_fieldResistance).InternalFindObject(nOid);
                if (objResult != null) { return objResult; }
            }
            
            objResult = OnInternalFindObject(nOid);
            return objResult;
        }
        catch (Exception ex)
        {
            Logger.DoLog("ElectricalEntityResistor.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
            throw;
        }
    }
    /// <summary>
    /// This method has been deprecated in favor of the overloaded method which takes a variable of type long
    /// </summary>
    /// <param name="nOid"></param>
    /// <returns></returns>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject InternalFindObjectDeep(int nOid)
    {
        return InternalFindObjectDeep((long)nOid);
    }

    /// <summary>
    /// Same order as InternalFindObject; only the method called on the child differs, which is the
    /// deep variant.
    /// </summary>
    public override IObject InternalFindObjectDeep(long nOid)
    {
        try
        {
            IObject objResult = null;                    
            if (OID_Long == nOid) 
            {
                return this;                         
            }

            if (_fieldResistance != null)
            {
                if (_fieldResistance.OID_Long == nOid)
                {
                    return _fieldResistance;
                }
                objResult = ((InternalIObject)_fieldResistance).InternalFindObjectDeep(nOid);
                if (objResult != null) { return objResult; }
            }
            objResult = OnInternalFindObjectDeep(nOid);
            return objResult;
        }
        catch (Exception ex)
        {
            Logger.DoLog("ElectricalEntityResistor.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
            throw;
        }
    }

    /// <summary>
    /// This method has been deprecated in favor of the overloaded method which takes a variable of type long
    /// </summary>
    /// <param name="nOid"></param>
    /// <returns></returns>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject InternalFindServerObject(int nServerObjectId)
    {
        return InternalFindServerObject((long)nServerObjectId);
    }

    /// <summary>
    /// Unlike the other searches, this does not compare this object's OID or the child's OID. It
    /// only asks the child's subtree, then the hook.
    /// </summary>
    public override IObject InternalFindServerObject(long nServerObjectId)
    {
        try
        {
            IObject objResult = null;
            if (_fieldResistance != null)
            {
                objResult = ((InternalIObject)_fieldResistance).InternalFindServerObject(nServerObjectId);
                if (objResult != null) { return objResult; }
            }
            objResult = OnInternalFindServerObject(nServerObjectId);
            return objResult;
        }
        catch (Exception ex)
        {
            Logger.DoLog("ElectricalEntityResistor.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
            throw;
        }
    }

    public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
    {
        try
        {
            // The level is raised before descending, so the child and the hook both see the
            // caller's level plus one. For example, a call with 0 passes 1 to both.
            nHierarchyLevel++;
            // A resource child is not walked.
            if (_fieldResistance != null && !_fieldResistance.IsResourceObject)
            {
                ((InternalIObject)_fieldResistance).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }

        OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
        
        }
        catch (Exception ex)
        {
            Logger.DoLog("ElectricalEntityResistor.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
            throw;
        }
    }

    public override void InternalGetChildSubObjects(List<IObject> childObjects)
    {
        try
        {
            // This object is added before its descendants, so the list is in pre-order. The child
            // is walked only if it is neither a resource object nor a named object.
            childObjects.Add(this);
            if (_fieldResistance != null && !_fieldResistance.IsResourceObject && !_fieldResistance.IsNamedObject)
            {
                ((InternalIObject)_fieldResistance).InternalGetChildSubObjects(childObjects);
            }

        OnInternalGetChildSubObjects(childObjects);
        
        }
        catch (Exception ex)
        {
            Logger.DoLog("ElectricalEntityResistor.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
            throw;
        }
    }

    /// <summary>
    /// This method has been deprecated in favor of the overloaded method which takes a variable of type long
    /// </summary>
    /// <param name="nOid"></param>
    /// <returns></returns>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override bool InternalIsReferencedInHierarchy(int nOid)
    {
        return InternalIsReferencedInHierarchy((long)nOid);
    }

    /// <summary>
    /// Returns true as soon as any match is found, checking in the order this OID, the child's OID,
    /// the child's subtree, then the hook.
    /// </summary>
    public override bool InternalIsReferencedInHierarchy(long nOid)
    {
        try
        {
            if (OID_Long == nOid) 
            {
                return true;                         
            }

            if (_fieldResistance != null)
            {
                if (_fieldResistance.OID_Long == nOid)
                {
                    return true;
                }
                if (((InternalIObject)_fieldResistance).InternalIsReferencedInHierarchy(nOid))
                {
                    return true;
                }
            }
            
            return OnInternalIsReferencedInHierarchy(nOid);
            
        }
        catch (Exception ex)
        {
            Logger.DoLog("ElectricalEntityResistor.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
            throw;
        }
    }

    #endregion // Object Tree Internals

    }
}
