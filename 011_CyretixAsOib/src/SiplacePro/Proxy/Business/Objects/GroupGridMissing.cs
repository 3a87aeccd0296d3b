using System;
using System.Collections.Generic;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Exceptions.Validation;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Validation;
using ISContracts = Cyretix.As.Oib.SiplacePro.Contracts;
using ISService = Cyretix.As.Oib.SiplacePro.Contracts.Service;
using ISData = Cyretix.As.Oib.SiplacePro.Contracts.Data;
using System.ServiceModel;
using System.Net.Sockets;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{

    /// <summary>
    /// Grid of missing components.
    /// </summary>
    /// <docid>2FCF7178</docid>
    [Serializable]
	public sealed class GroupGridMissing : NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, Architecture.Interfaces.IProxy, Architecture.Interfaces.IUndo
	{

    #region Fields***

    /// <summary>
	/// First row of the disabled grid (counting from 1).
	/// </summary>
	private int _fieldFirstRow = (int)0;	
	
    /// <summary>
	/// Number of rows in the disabled grid.
	/// </summary>
	private int _fieldNumberOfRows = (int)0;	
	
    /// <summary>
	/// First column of the disabled grid (counting from 1).
	/// </summary>
	private int _fieldFirstColumn = (int)0;	
	
    /// <summary>
	/// Number of columns in the disabled grid.
	/// </summary>
	private int _fieldNumberOfColumns = (int)0;	
	
    #endregion

	#region Constructors

	/// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="nFirstRow">First row of the disabled grid (counting from 1).</param>
    /// <param name="nNumberOfRows">Number of rows in the disabled grid.</param>
    /// <param name="nFirstColumn">First column of the disabled grid (counting from 1).</param>
    /// <param name="nNumberOfColumns">Number of columns in the disabled grid.</param>
    [Obsolete("This constructor only works when connecting to one SPI adapter. Please use GroupGridMissing(ProxyArch.Session session) if you are connecting to more than one adapter.")]
	public GroupGridMissing(int? nFirstRow, int? nNumberOfRows, int? nFirstColumn, int? nNumberOfColumns)
	{
        if (Logger.IsDebugEnabled)
		{
				Logger.DoLog("Starting GroupGridMissing(nFirstRow,nNumberOfRows,nFirstColumn,nNumberOfColumns)");
		}
        // Creating with initial values runs inside a transaction scope that is committed after the
        // retry loop.
        using (TransactionScope tc = new TransactionScope(SessionInstance))
        {
            for (int nCounter = 0; nCounter < SessionInstance.MaxNumberOfRetryAttempts; nCounter++)
            {
                try
                {
                    // While the service is marked down and the session is not initializing, this
                    // attempt goes to a liveness check instead of the call. The loop then tries
                    // again. nCounter is passed by ref, so the helper can change how many attempts
                    // remain.
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCounter);
                    }
                    else
                    {
                        ISData.Business.Objects.GroupGridMissing data = new ISData.Business.Objects.GroupGridMissing();
                        // A null argument leaves that field unset in the request data, so the
                        // server gets the data object's default for it. Any non-null value,
                        // including 0 or a negative number, is sent as given.
                        if (nFirstRow != null)
                            data.FirstRow = (int)nFirstRow;
                        if (nNumberOfRows != null)
                            data.NumberOfRows = (int)nNumberOfRows;
                        if (nFirstColumn != null)
                            data.FirstColumn = (int)nFirstColumn;
                        if (nNumberOfColumns != null)
                            data.NumberOfColumns = (int)nNumberOfColumns;
                        // The server returns the created object's data. Its OID may still be a
                        // temporary negative id, which LoadData resolves.
                        LoadData(GetChannel().CreateWithInitialData(data));
                        // The service is marked alive only after a successful round trip.
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (CommunicationException ce)
                {
                    // Only communication and socket errors are retried. The helper gets nCounter
                    // by ref and may change the attempt count.
                    ReliableChannelHelper.HandleCommunicationError(ref nCounter, ce, SessionInstance);
                }
                catch (SocketException se)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nCounter, se, SessionInstance);
                }
                catch (Exception ex)
                {
                    // Any other exception is logged and rethrown at once, with no further
                    // attempts.
                    Logger.DoLog("GroupGridMissing(int? nFirstRow,int? nNumberOfRows,int? nFirstColumn,int? nNumberOfColumns): Got exception!",Logger.LogLevel.Error, ex);
                    throw;
                }
            }
            tc.Commit();
        }
	}

	/// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="nFirstRow">First row of the disabled grid (counting from 1).</param>
    /// <param name="nNumberOfRows">Number of rows in the disabled grid.</param>
    /// <param name="nFirstColumn">First column of the disabled grid (counting from 1).</param>
    /// <param name="nNumberOfColumns">Number of columns in the disabled grid.</param>
    /// <param name="session">The Session.</param>
	public GroupGridMissing(int? nFirstRow, int? nNumberOfRows, int? nFirstColumn, int? nNumberOfColumns, Session session):
	    base (session)
	{
        if (Logger.IsDebugEnabled)
		{
				Logger.DoLog("Starting GroupGridMissing(nFirstRow,nNumberOfRows,nFirstColumn,nNumberOfColumns)");
		}
        using (TransactionScope tc = new TransactionScope(SessionInstance))
        {
            for (int nCounter = 0; nCounter < SessionInstance.MaxNumberOfRetryAttempts; nCounter++)
            {
                try
                {
                    // While the service is down outside initialization, this attempt becomes a
                    // liveness check. The helper can change nCounter through the ref.
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCounter);
                    }
                    else
                    {
                        ISData.Business.Objects.GroupGridMissing data = new ISData.Business.Objects.GroupGridMissing();
                        if (nFirstRow != null)
                            data.FirstRow = (int)nFirstRow;
                        if (nNumberOfRows != null)
                            data.NumberOfRows = (int)nNumberOfRows;
                        if (nFirstColumn != null)
                            data.FirstColumn = (int)nFirstColumn;
                        if (nNumberOfColumns != null)
                            data.NumberOfColumns = (int)nNumberOfColumns;
                        LoadData(GetChannel().CreateWithInitialData(data));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (CommunicationException ce)
                {
                    // Only communication and socket errors are retried here. Anything else is
                    // logged and rethrown below.
                    ReliableChannelHelper.HandleCommunicationError(ref nCounter, ce, SessionInstance);
                }
                catch (SocketException se)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nCounter, se, SessionInstance);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("GroupGridMissing(int? nFirstRow,int? nNumberOfRows,int? nFirstColumn,int? nNumberOfColumns, ProxyArch.Session session): Got exception!",Logger.LogLevel.Error, ex);
                    throw;
                }
            }
            tc.Commit();
        }
	}

    /// <summary>
    /// This method is called by the Serializer when this object has been deserialized.
    /// </summary>
    /// <param name="sender">The object that was deserialized.</param>
    void 
        System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
    {
        // The session is set first because the cache step below reads _session.
        SetSessionInstance(Session.InitializingSessionForDeserialization);

        // Only resource objects are registered again in the static non-server cache after
        // deserialization.
        if (_session != null && IsResourceObject)
        {
            _session.ObjectCache.AddStaticNonServer(OID, this as IObject);
        }
        SetParentsAfterDeserialization();
    }
#region Construct on server
	/// <summary>
    /// Constructor.
    /// </summary>
    [Obsolete("This constructor only works when connecting to one SPI adapter. Please use GroupGridMissing(ProxyArch.Session session) if you are connecting to more than one adapter.")]
	public GroupGridMissing()
	{
        if (Logger.IsDebugEnabled)
		{
				Logger.DoLog("Starting GroupGridMissing()");
		}
        // Unlike the constructors that take grid values, no transaction scope wraps this create.
        for (int nCounter = 0; nCounter < SessionInstance.MaxNumberOfRetryAttempts; nCounter++)
        {
            try
            {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCounter);
                }
                else
                {
                    // The server chooses the initial field values; the client sends none.
                    LoadData(GetChannel().Create());
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
            }
            catch (CommunicationException ce)
            {
                ReliableChannelHelper.HandleCommunicationError(ref nCounter, ce, SessionInstance);
            }
            catch (SocketException se)
            {
                ReliableChannelHelper.HandleCommunicationError(ref nCounter, se, SessionInstance);
            }
            catch (Exception ex)
            {
                Logger.DoLog("GroupGridMissing(): Got exception!",Logger.LogLevel.Error,ex);
                throw;
            }
        }
	}

	/// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="session">The Session.</param>
    /// <remarks>
    /// There is generally no need to call this constructor directly in SiplaceOIB.  The only time you need this constructor is when you need to create an object and use it in the session of multiple SiplaceOIB servers.
    /// </remarks>
	public GroupGridMissing(Session session):
	    base(session)
	{
        if (Logger.IsDebugEnabled)
		{
				Logger.DoLog("Starting GroupGridMissing()");
		}
        for (int nCounter = 0; nCounter < SessionInstance.MaxNumberOfRetryAttempts; nCounter++)
        {
            try
            {
                // While the service is down outside initialization, this attempt becomes a
                // liveness check, and the helper may adjust nCounter.
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCounter);
                }
                else
                {
                    LoadData(GetChannel().Create());
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
            }
            catch (CommunicationException ce)
            {
                ReliableChannelHelper.HandleCommunicationError(ref nCounter, ce, SessionInstance);
            }
            catch (SocketException se)
            {
                ReliableChannelHelper.HandleCommunicationError(ref nCounter, se, SessionInstance);
            }
            catch (Exception ex)
            {
                Logger.DoLog("GroupGridMissing(ProxyArch.Session session): Got exception!",Logger.LogLevel.Error,ex);
                throw;
            }
        }
	}
#endregion
#endregion Constructors

	#region Load Data

	/// <summary>
	/// Wraps data already received from the server under a parent. The data is loaded first, then
	/// the object is added to the parent's sub-object cache.
	/// </summary>
	internal GroupGridMissing(
	        ISData.Business.Objects.GroupGridMissing data, 
	        IObject parent,
	        Session session):
	        base(session)
    {
	    SetParent(parent, true, true);
		LoadData(data);
		AddToServerObjectSubObjectCache(parent);
    }

	internal GroupGridMissing(
	        ISData.Business.Objects.GroupGridMissing data, 
	        IObject parent,
	        AssociationId aid,
	        Session session):
	        base(session)
    {
	    SetParent(parent, false, true);
		LoadData(data);
		// _aid is set after LoadData and before caching, so the object carries its association id
		// when the parent sees it.
		_aid = aid; 
		AddToServerObjectSubObjectCache(parent);		
    }

	/// <summary>
	/// Built from a server create notification. Field values come only from the update part of it,
	/// if present; otherwise all four stay 0.
	/// </summary>
	internal GroupGridMissing(
	        IObject parent,
	        ISData.Architecture.Notifications.NotificationCreateSubObject notificationCreate,
	        Session session):
	        base(session,notificationCreate)
    {
	    SetParent(parent, false, true);
	    UpdateObjectType(ObjectType.GroupGridMissing);
	    if (notificationCreate.NotificationUpdate != null)
	    {
	        ProcessUpdateNotification(notificationCreate.NotificationUpdate);
	    }
	    // The object is marked loaded here even though LoadData is never called.
	    IsLoaded = true;
	    AddToServerObjectSubObjectCache(parent);	
    }

	/// <summary>
	/// Creates an object bound to an association with all four fields at 0 until updates arrive.
	/// </summary>
	internal GroupGridMissing(
	        IObject parent,
	        AssociationId aid,
	        Session session):
	        base(session)
    {
	    SetParent(parent, false, true);
	    UpdateObjectType(ObjectType.GroupGridMissing);
	    _aid = aid; 
	    IsLoaded = true;
	    AddToServerObjectSubObjectCache(parent);	
    }
#region LoadData on Client

	internal override void LoadDataFromBase(ISData.Architecture.BaseClasses.ObjectBase data)
	{
	    // Data of any other type is ignored without an error.
	    ISData.Business.Objects.GroupGridMissing specificData = data as ISData.Business.Objects.GroupGridMissing;
		if (specificData != null)
		    LoadData(specificData);
	}

	internal void 
	    LoadData(ISData.Business.Objects.GroupGridMissing data)
	{
	    // All loads, from constructors, Reload and server data, are serialized on LockObject, so
	    // fields are never half-written by two loads at once.
	    lock(LockObject)
        {
            // Once a resource object has been loaded, every later load returns here, including one
            // from Reload or a notification. Its fields then keep their current values.
            if(IsLoaded && IsResourceObject)
                return;
            Logger.DoLog("Loading GroupGridMissing with OID: {0}", data.OID);
            IsLoaded = false; // in case of refresh
            // A negative OID is a temporary id from Create. If MapOids already maps, say, -5 to
            // 1200, the object takes 1200 before it is cached.
            if (data.OID < 0)
            {
                // this is a new object (returned by Create)
                if (SessionInstance.MapOids.ContainsKey(data.OID))
                {
                    // if we have a final oid for this temporary oid then use it
                    data.OID = SessionInstance.MapOids[data.OID];
                }
            }
            // The final id must be set before base.LoadData and the cache calls below, which all
            // use OID.
            SetOid(data.OID);
        	
			base.LoadData(data);
            // The object is registered under the final OID chosen above, never under a mapped
            // temporary one.
            SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this as IObject);
            
            _fieldFirstRow = data.FirstRow;
            _fieldNumberOfRows = data.NumberOfRows;
            _fieldFirstColumn = data.FirstColumn;
            _fieldNumberOfColumns = data.NumberOfColumns;
            // Resource objects are also kept in the static non-server cache.
            if (IsResourceObject)
            {
                SessionInstance.ObjectCache.AddStaticNonServer(OID, this as IObject);
            }
            UpdateObjectType(ObjectType.GroupGridMissing);
		    OnLoadDataComplete(data);
            // This is set only after OnLoadDataComplete, so an exception in any earlier step
            // leaves the object marked as not loaded.
            IsLoaded = true;
	    }
	}

	/// <summary>
    /// This method refreshes all properties to ensure that the objects
    /// consistent with the server data.
    /// </summary>
    /// <remarks>
    /// Reload is only meaningful for objects that have already been loaded; 
    /// an InvalidObjectStateException will be thrown if this method is called on a new 
    /// object that has not yet been loaded.
    /// An InvalidObjectStateException will also be thrown if this method is called on
    /// an object from which <c>Delete()</c> has been called.
    /// </remarks>
    public override void Reload()
	{
        if (Logger.IsDebugEnabled)
		{
				Logger.DoLog("Starting GroupGridMissing.Reload()");
		}
        for (int nCounter = 0; nCounter < SessionInstance.MaxNumberOfRetryAttempts; nCounter++)
        {
            try
            {
                // While the service is down outside initialization, this attempt becomes a
                // liveness check, and nCounter may be changed by the helper.
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCounter);
                }
                else
                {
                    // The server looks the object up by OID, parent id and server object id
                    // together.
                    ISData.Business.Objects.GroupGridMissing data =  GetChannel().Reload(OID, ParentId, ServerObjectId);
					LoadData(data);
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
            }
            catch (CommunicationException ce)
            {
                ReliableChannelHelper.HandleCommunicationError(ref nCounter, ce, SessionInstance);
            }
            catch (SocketException se)
            {
                ReliableChannelHelper.HandleCommunicationError(ref nCounter, se, SessionInstance);
            }
            catch (Exception ex)
            {
                // Errors other than communication and socket errors end the reload at once and are
                // rethrown.
                Logger.DoLog("GroupGridMissing.Reload(): Got exception!",Logger.LogLevel.Error,ex);
                throw;
            }
        }
    }

#endregion
	#endregion Load Data

    #region Properties***

    /// <summary>
	/// First row of the disabled grid (counting from 1).
	/// </summary>
    /// <docid>76504981</docid>
	[System.ComponentModel.DefaultValue((int)0)]	
    [Documentation("First row of the disabled grid (counting from 1).")]
	[Model(true)]
	[PropertyStereoType(PropertyType.Primitive)]
	public int FirstRow
    {
        get
        {
            return _fieldFirstRow;
        }
        set
        {
			// An unchanged value returns here, so no server call, transaction or undo entry is
			// made. Setting FirstRow to 3 when it is already 3 does nothing.
			if (_fieldFirstRow.Equals(value))
				return;
			// The server call and the undo entry share one transaction scope, committed after the
			// retry loop.
			using (TransactionScope tc = new TransactionScope(SessionInstance))
            {
                for (int nCounter = 0; nCounter < SessionInstance.MaxNumberOfRetryAttempts; nCounter++)
                {
                    try
                    {
                        // While the service is down outside initialization, this attempt is spent
                        // on a liveness check, and the helper can change nCounter.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCounter);
                        }
                        else
                        {
			                GetChannel().set_FirstRow(OID, ParentId, ServerObjectId, value); 
			                // The undo entry for the old value is recorded only after the server
			                // has accepted the new one. If set_FirstRow throws, neither the
			                // rollback manager nor the field changes, so the client and its undo
			                // history keep the old value.
			                RollbackManager.Set(_fieldFirstRow, PropertyId.GroupGridMissing_FirstRow, this);
			                _fieldFirstRow = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nCounter, ce, SessionInstance);
                    }
                    catch (SocketException se)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nCounter, se, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("GroupGridMissing:int FirstRow: Got exception!",Logger.LogLevel.Error,ex);
                        throw;
                    }
                }
                tc.Commit();
            }
	        
        }
    }
				
	/// <summary>
	/// Number of rows in the disabled grid.
	/// </summary>
    /// <docid>67E23CDF</docid>
	[System.ComponentModel.DefaultValue((int)0)]	
    [Documentation("Number of rows in the disabled grid.")]
	[Model(true)]
	[PropertyStereoType(PropertyType.Primitive)]
	public int NumberOfRows
    {
        get
        {
            return _fieldNumberOfRows;
        }
        set
        {
			// An equal value makes no server call and records no undo entry.
			if (_fieldNumberOfRows.Equals(value))
				return;
			using (TransactionScope tc = new TransactionScope(SessionInstance))
            {
                for (int nCounter = 0; nCounter < SessionInstance.MaxNumberOfRetryAttempts; nCounter++)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCounter);
                        }
                        else
                        {
			                GetChannel().set_NumberOfRows(OID, ParentId, ServerObjectId, value); 
			                // As with FirstRow, the server call comes first, then the rollback
			                // entry with the old value, then the field. A failed call leaves all
			                // three untouched.
			                RollbackManager.Set(_fieldNumberOfRows, PropertyId.GroupGridMissing_NumberOfRows, this);
			                _fieldNumberOfRows = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nCounter, ce, SessionInstance);
                    }
                    catch (SocketException se)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nCounter, se, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("GroupGridMissing:int NumberOfRows: Got exception!",Logger.LogLevel.Error,ex);
                        throw;
                    }
                }
                tc.Commit();
            }
	        
        }
    }
				
	/// <summary>
	/// First column of the disabled grid (counting from 1).
	/// </summary>
    /// <docid>7CDDAC1A</docid>
	[System.ComponentModel.DefaultValue((int)0)]	
    [Documentation("First column of the disabled grid (counting from 1).")]
	[Model(true)]
	[PropertyStereoType(PropertyType.Primitive)]
	public int FirstColumn
    {
        get
        {
            return _fieldFirstColumn;
        }
        set
        {
			// An equal value makes no server call and records no undo entry.
			if (_fieldFirstColumn.Equals(value))
				return;
			using (TransactionScope tc = new TransactionScope(SessionInstance))
            {
                for (int nCounter = 0; nCounter < SessionInstance.MaxNumberOfRetryAttempts; nCounter++)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCounter);
                        }
                        else
                        {
			                GetChannel().set_FirstColumn(OID, ParentId, ServerObjectId, value); 
			                // The server is called before the rollback entry and field update, so
			                // a failed call records no undo step and keeps the old column.
			                RollbackManager.Set(_fieldFirstColumn, PropertyId.GroupGridMissing_FirstColumn, this);
			                _fieldFirstColumn = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nCounter, ce, SessionInstance);
                    }
                    catch (SocketException se)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nCounter, se, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("GroupGridMissing:int FirstColumn: Got exception!",Logger.LogLevel.Error,ex);
                        throw;
                    }
                }
                tc.Commit();
            }
	        
        }
    }
				
	/// <summary>
	/// Number of columns in the disabled grid.
	/// </summary>
    /// <docid>55BA454B</docid>
	[System.ComponentModel.DefaultValue((int)0)]	
    [Documentation("Number of columns in the disabled grid.")]
	[Model(true)]
	[PropertyStereoType(PropertyType.Primitive)]
	public int NumberOfColumns
    {
        get
        {
            return _fieldNumberOfColumns;
        }
        set
        {
			// An equal value makes no server call and records no undo entry.
			if (_fieldNumberOfColumns.Equals(value))
				return;
			using (TransactionScope tc = new TransactionScope(SessionInstance))
            {
                for (int nCounter = 0; nCounter < SessionInstance.MaxNumberOfRetryAttempts; nCounter++)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCounter);
                        }
                        else
                        {
			                GetChannel().set_NumberOfColumns(OID, ParentId, ServerObjectId, value); 
			                // The order is server call, rollback entry with the old count, then
			                // the field. Changing it could leave an undo step for a value the
			                // server never took.
			                RollbackManager.Set(_fieldNumberOfColumns, PropertyId.GroupGridMissing_NumberOfColumns, this);
			                _fieldNumberOfColumns = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nCounter, ce, SessionInstance);
                    }
                    catch (SocketException se)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nCounter, se, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("GroupGridMissing:int NumberOfColumns: Got exception!",Logger.LogLevel.Error,ex);
                        throw;
                    }
                }
                tc.Commit();
            }
	        
        }
    }
				
    #endregion


    #region Methods***

        /// <summary>
        /// Tell the server that the associations for this object has been updated.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting GroupGridMissing.OnUpdatedAssociation()");
            }
            for (int nCounter = 0; nCounter < SessionInstance.MaxNumberOfRetryAttempts; nCounter++)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCounter);
                    }
                    else
                    {
                        // The association id is sent as its integer value.
                        GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, (int)_aid);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (CommunicationException ce)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nCounter, ce, SessionInstance);
                }
                catch (SocketException se)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nCounter, se, SessionInstance);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("GroupGridMissing.OnUpdatedAssociation(): Got exception!",Logger.LogLevel.Error,ex);
                    throw;
                }
            }
        }

    #endregion Methods


    #region IProxy Members***

        /// <summary>
        /// Gets the proxy.
        /// </summary>
        /// <returns></returns>
		private ISService.Business.Objects.IGroupGridMissing GetChannel()
		{
			// The channel is obtained for this object's session and keyed by the contract name.
			return SessionManager.GetChannel<ISService.Business.Objects.IGroupGridMissing>
            ("IGroupGridMissing", SessionInstance);
		}

		object 
            Architecture.Interfaces.IProxy.GetProxy()
		{
			return GetChannel();
		}

    #endregion IProxy Members


    #region Process Notifications***

        /// <summary>
        /// Processes the create subobject notification.
        /// </summary>
        /// <param name="notificationCreate">The notification create.</param>
        internal override void ProcessCreateNotification(ISData.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            AssociationId aid = (AssociationId)notificationCreate.AID_Int;
			OnCustomProcessCreateNotification(notificationCreate);
			
        }


        /// <summary>
        /// Processes the delete subobject notification.
        /// </summary>
        /// <param name="nDeleteSubObjectOid">The exact object that was deleted.</param>
        /// <returns></returns>
        internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
        {
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }


        /// <summary>
        /// Processes the update notification.
        /// </summary>
        /// <param name="notificationUpdate">The notification update.</param>
        internal override void ProcessUpdateNotification(ISData.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            {
                // Packets are applied in the order received. Each carries its own version, which
                // SetVersionAndUpdate gets together with the target field by ref.
                foreach (ISData.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
                {
                    int newVersion = packet.Version;
                    switch ((PropertyId)(packet.PropertyId_Int))
                    { 
                        case PropertyId.GroupGridMissing_FirstRow:
							// packet.NewValue is unboxed to int, so a boxed value of any other
							// type throws InvalidCastException and stops the remaining packets.
							SetVersionAndUpdate(PropertyId.GroupGridMissing_FirstRow, newVersion, ref _fieldFirstRow, (int)packet.NewValue);
                            break; 
                        case PropertyId.GroupGridMissing_NumberOfRows:
							SetVersionAndUpdate(PropertyId.GroupGridMissing_NumberOfRows, newVersion, ref _fieldNumberOfRows, (int)packet.NewValue);
                            break; 
                        case PropertyId.GroupGridMissing_FirstColumn:
							SetVersionAndUpdate(PropertyId.GroupGridMissing_FirstColumn, newVersion, ref _fieldFirstColumn, (int)packet.NewValue);
                            break; 
                        case PropertyId.GroupGridMissing_NumberOfColumns:
							SetVersionAndUpdate(PropertyId.GroupGridMissing_NumberOfColumns, newVersion, ref _fieldNumberOfColumns, (int)packet.NewValue);
                            break;
						// Property ids this class does not own are handed to the custom hook.
						default:
							OnCustomProcessUpdateNotification(packet);
							break;
                    }
                }
            }
        }

    #endregion Process Notifications


    #region Object Graph Traversing***

        /// <summary>
        /// Tries to find an object with the specified object ID
        /// in this (the implementing class) object
        /// and in all dependent objects down the containment hierarchy (one level).
        /// <para>
        /// If the object is not found in the immediate children then
        /// the call is recursively delegated to all children types 
        /// otherwise the search ends and the object found is returned.
        /// </para>
        /// </summary>
        /// <param name="nOid">The object ID to find.</param>
        /// <returns>The object if found; otherwise null.</returns>
        public override IObject FindObject(int nOid)
        {
            IObject internalFindObject = null;
            if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting GroupGridMissing[{1}]:FindObject({0})",nOid, OID);
			}
            try
            {
                internalFindObject = InternalFindObject (nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("GroupGridMissing.FindObject(): Got exception!",Logger.LogLevel.Error,ex);
                throw;
            }
            finally
            {
                // The finally block also runs when the search throws. The result is then still
                // null, so "did not find" is logged before the exception leaves.
                if (internalFindObject != null)
                {
					Logger.DoLog("GroupGridMissing[{2}].FindObject({0}) found object type: {1}",
						nOid, 
						internalFindObject.GetType().Name,
						OID);
                }
                else
                {
					Logger.DoLog("GroupGridMissing[{1}].FindObject({0}) did not find Object",
						nOid,
						OID);
                }
            }
            return internalFindObject;
        }
        
        /// <summary>
        /// Tries to find an object with the specified object ID
        /// in this (the implementing class) object
        /// and in all dependent objects down the containment hierarchy (all levels).
        /// <para>
        /// If the object is not found in the immediate children then
        /// the call is recursively delegated to all children types 
        /// otherwise the search ends and the object found is returned.
        /// </para>
        /// </summary>
        /// <param name="nOid">The object id to find.</param>
        /// <returns>The object if found; otherwise null.</returns>
        public override IObject FindObjectDeep(int nOid)
        {
            IObject internalFindObjectDeep = null;
            if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting GroupGridMissing[{1}]:FindObjectDeep({0})",nOid, OID);
			}
            try
            {
                internalFindObjectDeep = InternalFindObjectDeep (nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("GroupGridMissing.FindObjectDeep(): Got exception!",Logger.LogLevel.Error,ex);
                throw;
            }
            finally
            {
                // This runs even after an exception, when the result is null and a miss is logged.
                if (internalFindObjectDeep != null)
                {
					Logger.DoLog("GroupGridMissing[{2}].FindObjectDeep({0}) found object type: {1}",
						nOid, 
						internalFindObjectDeep.GetType().Name,
						OID);
                }
                else
                {
					Logger.DoLog("GroupGridMissing[{1}].FindObjectDeep({0}) did not find Object",
						nOid,
						OID);
                }
            }
            return internalFindObjectDeep;
        }
        
        /// <summary>
        /// Gets the immediate children of all loaded singleton
        /// server objects and sub objects dependent
        /// on the current object.
        /// </summary>
        /// <remarks>
        /// The children returned will only include children
        /// from singleton server objects - not from other
        /// <c>ServerObjectBase</c> derived class types.
        /// </remarks>
        /// <param name="bOnlyIncludeLoaded">
        /// Whether we only want to call GetChildServerObject
        /// on objects that are already loaded.
        ///</param>
        /// <param name="nHierarchyLevel">The hierarchy level to use to prevent infinite recursion.</param>
        /// <param name="dictServerObjects">A dictionary to add the children objects to.</param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded,int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // This check must come before the try, because the finally block reads
            // dictServerObjects.Count.
            if (dictServerObjects == null)
                throw new ArgumentNullException("dictServerObjects");
            if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting GroupGridMissing[{2}]:GetChildServerObjects({0},{1})",
					bOnlyIncludeLoaded, 
					nHierarchyLevel,
					OID);
			}
            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded,nHierarchyLevel,dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("GroupGridMissing.GetChildServerObjects(): Got exception!",Logger.LogLevel.Error,ex);
                throw;
            }
            finally
            {
				Logger.DoLog("GroupGridMissing[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.",
					bOnlyIncludeLoaded, 
					nHierarchyLevel,
					OID,
					dictServerObjects.Count);
            }
        }
        
        /// <summary>
        /// Gets the immediate children of all loaded 
        /// sub objects dependent on the current object.
        /// </summary>
        /// <param name="childObjects">
        /// The list of child objects to add to.
        /// </param>
        public override void GetChildSubObjects(List<IObject> childObjects)
		{
		    // Thrown before the try, so a null list is not logged as a traversal error.
		    if (childObjects == null)
		        throw new ArgumentNullException("childObjects");
            try
            {
                InternalGetChildSubObjects(childObjects); 
            }
            catch (Exception ex)
            {
                Logger.DoLog("GroupGridMissing.GetChildSubObjects(): Got exception!",Logger.LogLevel.Error,ex);
                throw;
            }
		}
		
        /// <summary>
        /// Tries to find a server object in all loaded singleton
        /// server objects and sub objects dependent
        /// on the current object. The implementing object
        /// will check itself to see if it is the object with
        /// the specified server ID and then delegate the search
        /// to all of its loaded dependents.
        /// </summary>
        /// <remarks>
        /// Only non-session and server objects may be returned 
        /// by this method - not from other
        /// <c>ServerObjectBase</c> derived class types.
        /// </remarks>
        /// <param name="nServerObjectId">
        /// The server id of the object we are searching from.
        /// </param>
        /// <returns>
        /// The object if found; otherwise null.
        /// </returns>
        public override IObject FindServerObject(int nServerObjectId)
        {
            IObject internalFindServerObject = null;
            if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting GroupGridMissing[{1}]:FindServerObject({0})",nServerObjectId, OID);
			}
            try
            {
                internalFindServerObject = InternalFindServerObject( nServerObjectId); 
            }
            catch (Exception ex)
            {
                Logger.DoLog("GroupGridMissing.FindServerObject(): Got exception!",Logger.LogLevel.Error,ex);
                throw;
            }
            finally
            {
                // This runs even after an exception, when the result is null and a miss is logged.
                if (internalFindServerObject != null)
                {
					Logger.DoLog("GroupGridMissing[{2}].FindServerObject({0}) found object type: {1}",
						nServerObjectId, 
						internalFindServerObject.GetType().Name,
						OID);
                }
                else
                {
					Logger.DoLog("GroupGridMissing[{1}].FindServerObject({0}) did not find Object",
						nServerObjectId,
						OID);
                }
            }
            return internalFindServerObject;
        }
        
        /// <summary>
        /// Tries to determine whether the current object is referenced
        /// by any other object in any other dependency hierarchy.
        /// <para>
        /// This method checks to see if the current object is a resource 
        /// object (static or server) and if so returns true - meaning
        /// the object is referenced elsewhere, which essentially means
        /// that we should not be destroyed because we are considered
        /// a singleton object from the client's point of view.
        /// </para>
        /// </summary>
        /// <remarks>
        /// Non-dependent references to sub objects are not 
        /// checked for. 
        /// </remarks>
        /// <param name="nOid">The oid to search for.</param>
        /// <returns>True if referenced elsewhere, otherwise false.</returns>
        public override bool IsReferencedInHierarchy(int nOid)
        {
            bool bIsReferencedInHierarchy = false;
            if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting GroupGridMissing[{1}]:IsReferencedInHierarchy({0})",nOid, OID);
			}
            try
            {
                bIsReferencedInHierarchy = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("GroupGridMissing.IsReferencedInHierarchy(): Got exception!",Logger.LogLevel.Error,ex);
                throw;
            }
            finally
            {
				// Logged in finally, so a result is reported even when the check throws; it is
				// then false.
				Logger.DoLog("GroupGridMissing[{2}].IsReferencedInHierarchy({0}) returning: {1}",
					nOid,
					bIsReferencedInHierarchy,
					OID);
            }
            return bIsReferencedInHierarchy;
        }

    #endregion Object Graph Traversing


	#region Undo

        /// <summary>
        /// Undo of property value
        /// </summary>
        /// <param name="operation">Operation object that contains information about all the properties that need to be undone and their corresponding values.</param>
		void Architecture.Interfaces.IUndo.Undo(UndoOperation operation)
		{
			// Only the first property in the operation is undone.
			UndoProperty p = operation[0];
			PropertyId id = p.Id;
			object value = (object)p.Value;
            switch (id)
            {
				case PropertyId.GroupGridMissing_FirstRow:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "]" + 
						" Value ] [" + _fieldFirstRow + "]" +
						" Orig Value = [" + value + "].",  "Undo");
					object tempFirstRow = _fieldFirstRow;
					// Undo writes only the local field; no server call is made and no rollback
					// entry is recorded.
					_fieldFirstRow = (int)value;
					value = tempFirstRow; // keep the current value for redo
					break;
				case PropertyId.GroupGridMissing_NumberOfRows:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "]" + 
						" Value ] [" + _fieldNumberOfRows + "]" +
						" Orig Value = [" + value + "].",  "Undo");
					object tempNumberOfRows = _fieldNumberOfRows;
					_fieldNumberOfRows = (int)value;
					value = tempNumberOfRows; // keep the current value for redo
					break;
				case PropertyId.GroupGridMissing_FirstColumn:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "]" + 
						" Value ] [" + _fieldFirstColumn + "]" +
						" Orig Value = [" + value + "].",  "Undo");
					object tempFirstColumn = _fieldFirstColumn;
					_fieldFirstColumn = (int)value;
					value = tempFirstColumn; // keep the current value for redo
					break;
				case PropertyId.GroupGridMissing_NumberOfColumns:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "]" + 
						" Value ] [" + _fieldNumberOfColumns + "]" +
						" Orig Value = [" + value + "].",  "Undo");
					object tempNumberOfColumns = _fieldNumberOfColumns;
					_fieldNumberOfColumns = (int)value;
					value = tempNumberOfColumns; // keep the current value for redo
					break;
				default:
					// Ids this class does not own go to the custom undo hook.
					value = OnCustomUndo(id, value);
					break;
			}
        }
	#endregion Undo



		/// <summary>
        /// Searches for the object internal.
        /// </summary>
        /// <param name="nOid">The n object id.</param>
        /// <returns></returns>
        public override IObject InternalFindObject(int nOid)
        {
            try
            {
                // A match on this object ends the search before any children are asked.
                if (OID == nOid)
                {
                    return this;
                }
                IObject returnObj = null;
                returnObj = OnInternalFindObject (nOid);
                return returnObj;
            }
            catch (Exception ex)
            {
                Logger.DoLog("GroupGridMissing.InternalFindObject(): Got exception!",Logger.LogLevel.Error,ex);
                throw;
            }
        }
        
        /// <summary>
        /// Searches for the object internal deep.
        /// </summary>
        /// <param name="nOid">The n object id.</param>
        /// <returns></returns>
        public override IObject InternalFindObjectDeep(int nOid)
        {
            try
            {
                IObject returnObj = null;
                // A match on this object ends the deep search before the hook is called.
                if (OID == nOid)
                {
                    return this;
                }
                returnObj = OnInternalFindObjectDeep (nOid);
                return returnObj;
            }
            catch (Exception ex)
            {
                Logger.DoLog("GroupGridMissing.InternalFindObjectDeep(): Got exception!",Logger.LogLevel.Error,ex);
                throw;
            }
        }
        
        /// <summary>
        /// Searches for the server object internal.
        /// </summary>
        /// <param name="nServerObjectId">The n server object id.</param>
        /// <returns></returns>
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            try
            {
                IObject returnObj = null;
				// No comparison with this object's own id is made here; the hook alone decides.
				returnObj = OnInternalFindServerObject(nServerObjectId);
                return returnObj;
            }
            catch (Exception ex)
            {
                Logger.DoLog("GroupGridMissing.InternalFindServerObject(): Got exception!",Logger.LogLevel.Error,ex);
                throw;
            }
        }
        
        /// <summary>
        /// Gets the child server objects internal.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">if set to <c>true</c> [b only include loaded].</param>
        /// <param name="nHierarchyLevel">The child object.</param>
        /// <param name="dictServerObjects">The server objects.</param>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded,int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The level is raised before delegating so each step down sees a larger number. A
                // call with 0 passes 1 to the hook. The caller's value does not change, since the
                // parameter is passed by value.
                ++nHierarchyLevel;
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded,nHierarchyLevel,dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("GroupGridMissing.InternalGetChildServerObjects(): Got exception!",Logger.LogLevel.Error,ex);
                throw;
            }
        }
        
        /// <summary>
        /// Gets the child sub objects internal.
        /// </summary>
        /// <param name="childObjects">The child objects.</param>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
		    try
		    {
			    // This object is added before anything the hook adds, so it always comes first in
			    // its own subtree.
			    childObjects.Add (this);
				OnInternalGetChildSubObjects(childObjects);
    		}
            catch (Exception ex)
            {
                Logger.DoLog("GroupGridMissing.InternalGetChildSubObjects(): Got exception!",Logger.LogLevel.Error,ex);
                throw;
            }
		}
		
        /// <summary>
        /// Internals the is referenced in hierarchy.
        /// </summary>
        /// <param name="nOid">The n object id.</param>
        /// <returns></returns>
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            try
            {
                // A match on this object's own OID counts as referenced.
                if (OID == nOid)
                {
                    return true;
                }
                return OnInternalIsReferencedInHierarchy (nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("GroupGridMissing.InternalIsReferencedInHierarchy(): Got exception!",Logger.LogLevel.Error,ex);
                throw;
            }
        }
    }
}
