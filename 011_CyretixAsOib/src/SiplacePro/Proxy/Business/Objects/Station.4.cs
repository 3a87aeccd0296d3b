using System;
using System.ComponentModel;
using System.ServiceModel;
using System.Net.Sockets;
using Cyretix.As.Common.Convert;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using ObjectStereotype = Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype;
using PropertyType = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType;

using CYRETIX_Data_Contract = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business;
using Cyretix.As.Oib.Common.Proxy.Logging;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
#region CLASS >>> Station<<<

    /// <summary>
    /// Station object.
    /// </summary>
	public sealed partial class Station :
		ServerObjectBase, IDownloadableDevice,
		IRestrictionTargetBase
    {
		#region Interface Properties

		/// <summary>
		/// Indicates how the PCB (printed circuit board) will be skipped when its barcode is read.  Reserved for future use.
		/// </summary>
		/// <value></value> 
        [Documentation("Indicates how the PCB (printed circuit board) will be skipped when its barcode is read.  Reserved for future use.")]
		[Model(true)]
		[DefaultValue(SkipBoardWithUnknownBarcode.@None)]
		public SkipBoardWithUnknownBarcode SkipPCB
		{
			get { return _fieldSkipPCB; }
			// Every setter in this class follows one pattern. It returns when the value is
			// unchanged, opens a transaction, and tries the server call up to
			// MaxNumberOfRetryAttempts times. It then records the old value for rollback, stores
			// the new value and commits. The enum goes to the server as its Int32 value through
			// set_SkipPCB_Int.
			set
			{
				// To escape unwanted server communication
				if(_fieldSkipPCB.Equals(value)) return;
                // Do not implicitly open a transaction
                using(var transaction = new TransactionScope(SessionInstance))
                {
                    // Only the helpers change this counter, and they receive it by ref. A
                    // successful pass leaves through break, so the server call never runs again
                    // once it has returned normally.
                    int reconnectCount = 0;
                    // If every attempt ends in a communication error, the loop exits without
                    // break. The field keeps its old value, nothing is recorded for rollback, and
                    // the Commit below still runs.
                    while(reconnectCount < SessionInstance.MaxNumberOfRetryAttempts) {
                        try
                        {                        
                            // Check whether the proxy is properly initialized and the node may be reachable.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                // Wait for next retry and check whether node is alive
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref reconnectCount);
                                // continue goes straight back to the loop test without a server
                                // call, so the waiting is bounded only by the count that
                                // ForceCheckAlive updates by ref.
                                continue;
                            }
                            // Execute operation
                            GetChannel().set_SkipPCB_Int(OID, (Int32)value);
                            // Send the old value to rollback
                            RollbackManager.Set(_fieldSkipPCB, PropertyId.Station_SkipPCB, this);
                            // The server call comes before the rollback entry and the field write,
                            // so a throwing call changes neither. RollbackManager.Set must run
                            // before this assignment or it would record the new value instead of
                            // the old one.
                            _fieldSkipPCB = value;
                            // otherwise if no exception is thrown assume a good state of the server.
                            SessionInstance.IsServiceAlive = true;
                            // The service is marked alive only after a call has returned normally.
                            break;
                        }
                        catch (CommunicationException comex)
                        {
                            // Communication and socket errors are retried.
                            // HandleCommunicationError takes reconnectCount by ref, and that
                            // updated count is what ends the loop.
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref reconnectCount, comex, SessionInstance);
                        }
                        // Since .Net 3.0 the WCF stack no longer wraps transport level exceptions into CommunicationExceptions
                        catch (SocketException socketEx)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref reconnectCount, socketEx, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // Any other exception is not retried. It is logged and rethrown with
                            // its original stack trace, and control leaves the using block without
                            // reaching Commit.
                            Logger.DoLog("Station:ProxyBizTypes.SkipBoardWithUnknownBarcode SkipPCB: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    // Commit data
                    transaction.Commit();
                }
            }
        }

		/// <summary>
		/// Station computer or 'Host' name.
		/// </summary>
		/// <value></value> 
        [Documentation("Station computer or 'Host' name.")]
		[RangeValue(50)]
		[Model(true)]
		[DefaultValue("")]
		[PropertyStereoType(PropertyType.Primitive)]
		public String IPName
		{
			get { return _fieldIPName; }
			// Same pattern as SkipPCB. String Equals compares values ordinally and
			// case-sensitively, so assigning an equal string held in another instance sends
			// nothing, but a change in letter case is sent.
			set
			{
				// To escape unwanted server communication
				if(_fieldIPName.Equals(value)) return;
                // Do not implicitly open a transaction
                using(var transaction = new TransactionScope(SessionInstance))
                {
                    int reconnectCount = 0;
                    while(reconnectCount < SessionInstance.MaxNumberOfRetryAttempts) {
                        try
                        {                        
                            // Check whether the proxy is properly initialized and the node may be reachable.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                // Wait for next retry and check whether node is alive
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref reconnectCount);
                                continue;
                            }
                            // Execute operation
                            GetChannel().set_IPName(OID, value);
                            // Send the old value to rollback
                            RollbackManager.Set(_fieldIPName, PropertyId.Station_IPName, this);
                            _fieldIPName = value;
                            // otherwise if no exception is thrown assume a good state of the server.
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException comex)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref reconnectCount, comex, SessionInstance);
                        }
                        // Since .Net 3.0 the WCF stack no longer wraps transport level exceptions into CommunicationExceptions
                        catch (SocketException socketEx)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref reconnectCount, socketEx, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("Station:string IPName: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    // Commit data
                    transaction.Commit();
                }
            }
        }

		/// <summary>
		/// For internal use only (VB Developers).  Refer to PutIPAddressString and GetIPAddressString to work with a station computer's IP address.
		/// </summary>
		/// <value></value> 
        [Documentation("For internal use only (VB Developers).  Refer to PutIPAddressString and GetIPAddressString to work with a station computer's IP address.")]
		[Model(true)]
		[DefaultValue(0)]
		[PropertyStereoType(PropertyType.Primitive)]
		public Int32 IPAddress
		{
			get { return _fieldIPAddress; }
			// Same pattern as SkipPCB; the Int32 is passed to set_IPAddress unchanged.
			set
			{
				// To escape unwanted server communication
				if(_fieldIPAddress.Equals(value)) return;
                // Do not implicitly open a transaction
                using(var transaction = new TransactionScope(SessionInstance))
                {
                    int reconnectCount = 0;
                    while(reconnectCount < SessionInstance.MaxNumberOfRetryAttempts) {
                        try
                        {                        
                            // Check whether the proxy is properly initialized and the node may be reachable.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                // Wait for next retry and check whether node is alive
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref reconnectCount);
                                continue;
                            }
                            // Execute operation
                            GetChannel().set_IPAddress(OID, value);
                            // Send the old value to rollback
                            RollbackManager.Set(_fieldIPAddress, PropertyId.Station_IPAddress, this);
                            _fieldIPAddress = value;
                            // otherwise if no exception is thrown assume a good state of the server.
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException comex)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref reconnectCount, comex, SessionInstance);
                        }
                        // Since .Net 3.0 the WCF stack no longer wraps transport level exceptions into CommunicationExceptions
                        catch (SocketException socketEx)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref reconnectCount, socketEx, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("Station:int IPAddress: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    // Commit data
                    transaction.Commit();
                }
            }
        }

		/// <summary>
		/// User defined Offset to the static distance Attribute (defined in ResourceManager)Default: 0.0 mm
		/// </summary>
		/// <value></value> 
        [Documentation("User defined Offset to the static distance Attribute (defined in ResourceManager)Default: 0.0 mm")]
		[Model(true)]
		[DefaultValue(0)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double FixedConveyorRailDefaultDistanceOffset
		{
			get { return _fieldFixedConveyorRailDefaultDistanceOffset; }
			// Same pattern as SkipPCB. double.Equals treats NaN as equal to NaN, so assigning NaN
			// twice sends one request. It also treats 0.0 and -0.0 as equal, so changing 0.0 to
			// -0.0 sends none.
			set
			{
				// To escape unwanted server communication
				if(_fieldFixedConveyorRailDefaultDistanceOffset.Equals(value)) return;
                // Do not implicitly open a transaction
                using(var transaction = new TransactionScope(SessionInstance))
                {
                    int reconnectCount = 0;
                    while(reconnectCount < SessionInstance.MaxNumberOfRetryAttempts) {
                        try
                        {                        
                            // Check whether the proxy is properly initialized and the node may be reachable.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                // Wait for next retry and check whether node is alive
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref reconnectCount);
                                continue;
                            }
                            // Execute operation
                            GetChannel().set_FixedConveyorRailDefaultDistanceOffset(OID, value);
                            // Send the old value to rollback
                            RollbackManager.Set(_fieldFixedConveyorRailDefaultDistanceOffset, PropertyId.Station_FixedConveyorRailDefaultDistanceOffset, this);
                            _fieldFixedConveyorRailDefaultDistanceOffset = value;
                            // otherwise if no exception is thrown assume a good state of the server.
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException comex)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref reconnectCount, comex, SessionInstance);
                        }
                        // Since .Net 3.0 the WCF stack no longer wraps transport level exceptions into CommunicationExceptions
                        catch (SocketException socketEx)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref reconnectCount, socketEx, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("Station:double FixedConveyorRailDefaultDistanceOffset: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    // Commit data
                    transaction.Commit();
                }
            }
        }

		/// <summary>
		/// Default: False.
		/// </summary>
		/// <value></value> 
        [Documentation("Default: False.")]
		[Model(true)]
		[DefaultValue(false)]
		[PropertyStereoType(PropertyType.Primitive)]
		public Boolean Allow407TraceSOKO
		{
			get { return _fieldAllow407TraceSOKO; }
			// Same pattern as SkipPCB.
			set
			{
				// To escape unwanted server communication
				if(_fieldAllow407TraceSOKO.Equals(value)) return;
                // Do not implicitly open a transaction
                using(var transaction = new TransactionScope(SessionInstance))
                {
                    int reconnectCount = 0;
                    while(reconnectCount < SessionInstance.MaxNumberOfRetryAttempts) {
                        try
                        {                        
                            // Check whether the proxy is properly initialized and the node may be reachable.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                // Wait for next retry and check whether node is alive
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref reconnectCount);
                                continue;
                            }
                            // Execute operation
                            GetChannel().set_Allow407TraceSOKO(OID, value);
                            // Send the old value to rollback
                            RollbackManager.Set(_fieldAllow407TraceSOKO, PropertyId.Station_Allow407TraceSOKO, this);
                            _fieldAllow407TraceSOKO = value;
                            // otherwise if no exception is thrown assume a good state of the server.
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException comex)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref reconnectCount, comex, SessionInstance);
                        }
                        // Since .Net 3.0 the WCF stack no longer wraps transport level exceptions into CommunicationExceptions
                        catch (SocketException socketEx)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref reconnectCount, socketEx, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("Station:bool Allow407TraceSOKO: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    // Commit data
                    transaction.Commit();
                }
            }
        }

		/// <summary>
		/// Comments
		/// </summary>
		/// <value></value> 
        [Documentation("Comments")]
		[Model(true)]
		[CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int)]
		[CollectionType("string", CollectionTypeAttribute.PartType.Value, 1, ObjectStereotype.String)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[PropertyStereoType(PropertyType.Collection)]
		public DictionaryProxy<Int32, String> Comments
		{
			// There is no setter, so the dictionary instance is never replaced through this
			// property; entries are changed through the proxy itself.
			get	{ return _fieldComments; }
		}

		/// <summary>
		/// If this value is set to non 0, it will override the value in the station type
		/// </summary>
		/// <value></value> 
        [Documentation("If this value is set to non 0, it will override the value in the station type")]
		[Model(true)]
		[DefaultValue(0)]
		[RangeValue(0, 10000)]
		[PropertyStereoType(PropertyType.Primitive)]
		public Int32 MaxNumberOfPlacementsPerGantry
		{
			get { return _fieldMaxNumberOfPlacementsPerGantry; }
			// Same pattern as SkipPCB. Because of the equality check, assigning the current value,
			// 0 included, sends no request.
			set
			{
				// To escape unwanted server communication
				if(_fieldMaxNumberOfPlacementsPerGantry.Equals(value)) return;
                // Do not implicitly open a transaction
                using(var transaction = new TransactionScope(SessionInstance))
                {
                    int reconnectCount = 0;
                    while(reconnectCount < SessionInstance.MaxNumberOfRetryAttempts) {
                        try
                        {                        
                            // Check whether the proxy is properly initialized and the node may be reachable.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                // Wait for next retry and check whether node is alive
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref reconnectCount);
                                continue;
                            }
                            // Execute operation
                            GetChannel().set_MaxNumberOfPlacementsPerGantry(OID, value);
                            // Send the old value to rollback
                            RollbackManager.Set(_fieldMaxNumberOfPlacementsPerGantry, PropertyId.Station_MaxNumberOfPlacementsPerGantry, this);
                            _fieldMaxNumberOfPlacementsPerGantry = value;
                            // otherwise if no exception is thrown assume a good state of the server.
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException comex)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref reconnectCount, comex, SessionInstance);
                        }
                        // Since .Net 3.0 the WCF stack no longer wraps transport level exceptions into CommunicationExceptions
                        catch (SocketException socketEx)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref reconnectCount, socketEx, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("Station:int MaxNumberOfPlacementsPerGantry: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    // Commit data
                    transaction.Commit();
                }
            }
        }

		/// <summary>
		/// Describes if the traceablitity option is installed on a station. Used for license checking
		/// </summary>
		/// <value></value> 
        [Documentation("Describes if the traceablitity option is installed on a station. Used for license checking")]
		[Model(true)]
		[DefaultValue(false)]
		[PropertyStereoType(PropertyType.Primitive)]
		public Boolean TraceabilitySystem
		{
			get { return _fieldTraceabilitySystem; }
			// Same pattern as SkipPCB.
			set
			{
				// To escape unwanted server communication
				if(_fieldTraceabilitySystem.Equals(value)) return;
                // Do not implicitly open a transaction
                using(var transaction = new TransactionScope(SessionInstance))
                {
                    int reconnectCount = 0;
                    while(reconnectCount < SessionInstance.MaxNumberOfRetryAttempts) {
                        try
                        {                        
                            // Check whether the proxy is properly initialized and the node may be reachable.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                // Wait for next retry and check whether node is alive
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref reconnectCount);
                                continue;
                            }
                            // Execute operation
                            GetChannel().set_TraceabilitySystem(OID, value);
                            // Send the old value to rollback
                            RollbackManager.Set(_fieldTraceabilitySystem, PropertyId.Station_TraceabilitySystem, this);
                            _fieldTraceabilitySystem = value;
                            // otherwise if no exception is thrown assume a good state of the server.
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException comex)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref reconnectCount, comex, SessionInstance);
                        }
                        // Since .Net 3.0 the WCF stack no longer wraps transport level exceptions into CommunicationExceptions
                        catch (SocketException socketEx)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref reconnectCount, socketEx, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("Station:bool TraceabilitySystem: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    // Commit data
                    transaction.Commit();
                }
            }
        }

		#endregion

		#region Association Properties

		/// <summary>
		/// This property links to the hardware configuration which is available on the station.
		/// </summary>
		/// <value></value> 
        [Documentation("This property links to the hardware configuration which is available on the station.")]
		[Model(true)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[PropertyStereoType(PropertyType.Reference)]
		public HardwareConfiguration HardwareConfiguration
		{
			// Loads lazily. It returns the cached object if one is held, else looks it up in the
			// session's object cache by the stored id, else asks the server. The getter opens no
			// transaction because it only reads.
			get
			{
				// The count bounds the attempts. If they all fail, the getter returns whatever the
				// field holds, which may be null.
				int reconnectCount = 0;
                while(reconnectCount < SessionInstance.MaxNumberOfRetryAttempts) {
                    try
                    {                        
                        // Check whether the proxy is properly initialized and the node may be reachable.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                            // Wait for next retry and check whether node is alive
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref reconnectCount);
                            // The liveness check runs before the cached-object check, so while the
                            // service is marked down even an already loaded reference waits on
                            // ForceCheckAlive before it is returned.
                            continue;
                        }
                        // Check if already loaded
                        if (_fieldHardwareConfiguration != null) break;

                        // A loaded id is resolved from the object cache first, which avoids a
                        // server round trip. The false argument is passed as given, and a cache
                        // miss falls through to the server request below.
                        if (_fieldHardwareConfigurationId.IsLoaded)
                            _fieldHardwareConfiguration = SessionInstance.ObjectCache.GetSubObject<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.HardwareConfiguration>(_fieldHardwareConfigurationId.OID, false);

                        // An empty id and a cache miss both lead to a server query.
                        if (_fieldHardwareConfigurationId.IsEmpty || _fieldHardwareConfiguration == null) {
						    // Send server request(only for getter/setter, not for operations)
						    CYRETIX_Data_Contract.Objects.HardwareConfiguration objserver = GetChannel().get_HardwareConfigurationNi(OID);
                            // otherwise if no exception is thrown assume a good state of the server.
                            SessionInstance.IsServiceAlive = true;
						    // A null reply leaves the field null and the id untouched, so every
						    // later read queries the server again.
						    if(objserver != null)
						    {
							    //update id mapping
							    _fieldHardwareConfigurationId.SetOID(objserver.OID, SessionInstance);
                                // The id mapping is updated before the proxy object is obtained,
                                // so the stored id matches the object the field will hold.
                                _fieldHardwareConfiguration = ObjectInstanceHelper.GetOrCreateNonserverReference<CYRETIX_Data_Contract.Objects.HardwareConfiguration, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.HardwareConfiguration>(SessionInstance, objserver, this, this.ServerParentNamed);
						    }
                        }
                        // One successful pass is made whether or not a configuration was found;
                        // the loop never repeats a query that returned.
                        break;
                    }
                    catch (CommunicationException comex)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref reconnectCount, comex, SessionInstance);
                    }
                    // Since .Net 3.0 the WCF stack no longer wraps transport level exceptions into CommunicationExceptions
                    catch (SocketException socketEx)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref reconnectCount, socketEx, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("Station:ProxyBiz.HardwareConfiguration HardwareConfiguration: Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
				return _fieldHardwareConfiguration;
			}
			// Returns early when the same object is already held. It also returns early when null
			// is assigned and no id is loaded, since there is no link to clear. If the link has
			// not been read yet, the field is null, so a non-null value is sent even when it
			// matches what the server has.
			set
			{
				// To escape unwanted server communication
				if((_fieldHardwareConfiguration != null && _fieldHardwareConfiguration.Equals(value)) || (!_fieldHardwareConfigurationId.IsLoaded && value == null)) return;
				// Check stations
				ValidateObjectSessionInstances(value);
				// Do not implicitly open a transaction
				using(var transaction = new TransactionScope(SessionInstance))
                {
                    int reconnectCount = 0;
                    // Same bounded retry as the scalar setters. ValidateObjectSessionInstances ran
                    // once before the transaction, outside this loop.
                    while(reconnectCount < SessionInstance.MaxNumberOfRetryAttempts) {
                        try
                        {                        
                            // Check whether the proxy is properly initialized and the node may be reachable.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                // Wait for next retry and check whether node is alive
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref reconnectCount);
                                continue;
                            }
                            // Execute operation
						    if (value != null)
						    {
							    // Send server request
						 	    GetChannel().set_HardwareConfigurationRef(OID, value.OID);
							    // Update stored id
							    _fieldHardwareConfigurationId.SetOID(value.OID, SessionInstance);
							    // Send the old value to rollback
							    RollbackManager.Set(_fieldHardwareConfiguration, PropertyId.Station_HardwareConfiguration, this);
							    // The order is server call, stored id, rollback entry, then field,
							    // so a throwing server call leaves all of them unchanged. The id
							    // is set before the rollback entry is made, so rollback receives
							    // the old object while the id already points at the new one.
							    _fieldHardwareConfiguration = value;
						    }
						    else
						    {           
							    // Send server request
							    GetChannel().set_HardwareConfiguration(OID, null);
							    // Update stored id
							    _fieldHardwareConfigurationId.SetOID(0, SessionInstance);
							    // Send the old value to rollback
							    RollbackManager.Set(_fieldHardwareConfiguration, PropertyId.Station_HardwareConfiguration, this);
                                // Clearing uses set_HardwareConfiguration with null, not the Ref
                                // call, and sets the id to 0. The old object goes to rollback
                                // before it is removed from the parent. The removal is skipped
                                // when there is no ServerParentNamed.
                                if(ServerParentNamed != null)
							        ServerParentNamed.RemoveSubObject(_fieldHardwareConfiguration);
							    _fieldHardwareConfiguration = null;
						    }
						    // otherwise if no exception is thrown assume a good state of the server.
						    SessionInstance.IsServiceAlive = true;
                            // One alive flag and one break serve both branches, and both are
                            // reached only after the server call returned.
                            break;
                        }
                        catch (CommunicationException comex)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref reconnectCount, comex, SessionInstance);
                        }
                        // Since .Net 3.0 the WCF stack no longer wraps transport level exceptions into CommunicationExceptions
                        catch (SocketException socketEx)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref reconnectCount, socketEx, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("Station:ProxyBiz.HardwareConfiguration HardwareConfiguration: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    // Commit data
					transaction.Commit();
                }
            }
        }

	    /// <summary>
		/// Enables the feature altrenative components for the station.
		/// </summary>
		/// <value></value> 
        [Documentation("Enables the feature altrenative components for the station.")]
		[Model(true)]
		[DefaultValue(false)]
        [PropertyStereoType(PropertyType.Primitive)]
        public Boolean EnableAlternativeComponents
	    {
	        get { return _fieldEnableAlternativeComponents; }
	        // Same pattern as SkipPCB.
	        set
	        {
				// To escape unwanted server communication
				if (_fieldEnableAlternativeComponents.Equals(value)) return;
				// Do not implicitly open a transaction
				using (var transaction = new TransactionScope(SessionInstance))
				{
					int reconnectCount = 0;
					while (reconnectCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							// Check whether the proxy is properly initialized and the node may be reachable.
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								// Wait for next retry and check whether node is alive
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref reconnectCount);
								continue;
							}
							// Execute operation
							GetChannel().set_EnableAlternativeComponents(OID, value);
							// Send the old value to rollback
							RollbackManager.Set(_fieldEnableAlternativeComponents, PropertyId.Station_EnableAlternativeComponents, this);
							_fieldEnableAlternativeComponents = value;
							// otherwise if no exception is thrown assume a good state of the server.
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException comex)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref reconnectCount, comex, SessionInstance);
						}
						// Since .Net 3.0 the WCF stack no longer wraps transport level exceptions into CommunicationExceptions
						catch (SocketException socketEx)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref reconnectCount, socketEx, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("Station:bool EnableAlternativeComponents: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					// Commit data
					transaction.Commit();
				}
			}
		}

        #endregion

        #region Composition Properties

		/// <summary>
		/// Collection which contains references to external documents.
		/// </summary>
		/// <value></value> 
        [Documentation("Collection which contains references to external documents.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Collection)]
		[CollectionType("ExternalLink", CollectionTypeAttribute.PartType.Value, 1, ObjectStereotype.Object)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public ListProxy<ExternalLink> ExternalLinks
		{
			// There is no setter, as with Comments, so links are added and removed through the
			// list proxy and the list instance is never replaced here.
			get	{ return _fieldExternalLinks; }
		}

        #endregion
	}
#endregion

}
