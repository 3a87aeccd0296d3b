/*
 * Keeps a client-side copy of station settings and writes every change to the server through the
 * session's channel. The scalar setters share one sequence. They skip the call when the value is
 * unchanged and open a TransactionScope on the session. They retry the channel call while the
 * connection is recovered, then record the old value with the RollbackManager, store the new value
 * and commit the scope. The HardwareConfiguration reference is loaded on first read, from the
 * session's object cache or else from the server, and clearing it also detaches the old object
 * from ServerParentNamed. The two collection properties return their proxy fields without any
 * server call.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
  using System;
  using System.ComponentModel;
  using System.Windows;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
  using Cyretix.As.Oib.Common.Proxy.Logging;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Comparer;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
  using Cyretix.As.Oib.SiplacePro.Proxy.Types;
  using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
  using Contract = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
  using Impl = Cyretix.As.Oib.SiplacePro.Contracts.Types;

    public sealed partial class Station : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IDownloadableDevice, Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IStation
    {
        /// <summary>
        /// Enum-valued setting. The getter only returns the cached field, so reads never reach the
        /// server and show what the last successful set or the loading code stored.
        /// </summary>
        [System.ComponentModel.DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.SkipBoardWithUnknownBarcode.None)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Indicates how the PCB (printed circuit board) will be skipped when its barcode is read.  Reserved for future use.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.SkipBoardWithUnknownBarcode SkipPCB
        {
            get
            {
                return this._fieldSkipPCB;
            }
            set
            {
                // An unchanged value returns here, before any transaction is opened or any channel
                // call is made. Assigning the same value again therefore costs nothing and adds no
                // rollback entry.
                if (this._fieldSkipPCB.Equals(value))
                {
                    return;
                }
                // The scope belongs to the session. Commit below runs only when the loop is left
                // without an exception. A rethrown exception leaves the using block, so the scope
                // is disposed without Commit.
                using (TransactionScope scope1 = new TransactionScope(this.SessionInstance))
                {
                    // The loop header never advances num1; only the helper calls that take it by
                    // ref can change it. The loop ends by break after a successful write, by a
                    // rethrow, or when those helpers bring num1 up to MaxNumberOfRetryAttempts.
                    for (int num1 = 0; num1 < this.SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            // While the session is marked not alive and is not initializing, no
                            // channel call is tried. ForceCheckAlive probes the connection and may
                            // advance num1, and the loop starts over. During initialization the
                            // call is made even if IsServiceAlive is false.
                            if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref num1);
                                continue;
                            }
                            // The server write comes before any local change. If it throws,
                            // neither the rollback record nor the cached field has been touched,
                            // so a retry starts from the same state. The enum travels as its int
                            // value.
                            this.GetChannel().set_SkipPCB_Int_Long(this.OID_Long, ((int) value));
                            // Records the old value under this property's id so a rollback can
                            // restore it. It must run before the assignment below, or the rollback
                            // would hold the new value instead of the old one.
                            this.RollbackManager.Set(this._fieldSkipPCB, PropertyId.Station_SkipPCB, this);
                            this._fieldSkipPCB = value;
                            // A completed call shows the connection works, so the flag is set and
                            // later calls skip the ForceCheckAlive branch.
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException exception1)
                        {
                            // Communication and socket failures are treated as retryable. The
                            // helper updates num1 through the ref argument and the loop goes back
                            // to the alive check and the write.
                            ReliableChannelHelper.HandleCommunicationError(ref num1, exception1, this.SessionInstance);
                            continue;
                        }
                        catch (System.Net.Sockets.SocketException exception2)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref num1, exception2, this.SessionInstance);
                            continue;
                        }
                        catch (System.Exception exception3)
                        {
                            // Any other exception is logged with the property's name and rethrown
                            // unchanged, so Commit is skipped.
                            Logger.DoLog("Station:ProxyBizTypes.SkipBoardWithUnknownBarcode SkipPCB: Got exception!", Logger.LogLevel.Error, exception3, new object[0]);
                            throw ;
                        }
                    }
                    // Also reached when the attempts run out without a successful write. The scope
                    // is then committed while the field still holds the old value and no rollback
                    // entry was made.
                    scope1.Commit();
                }
            }
        }
        
        /// <summary>
        /// Host name of the station computer. The limit of 50 exists only in the RangeValue
        /// attribute; the setter below sends the string to the server as given.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(50)]
        [System.ComponentModel.DefaultValue("")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Station computer or 'Host' name.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public string IPName
        {
            get
            {
                return this._fieldIPName;
            }
            set
            {
                // string.Equals(string) compares ordinally, so a name that differs only in letter
                // case counts as a change and is sent to the server.
                if (this._fieldIPName.Equals(value))
                {
                    return;
                }
                using (TransactionScope scope1 = new TransactionScope(this.SessionInstance))
                {
                    for (int num1 = 0; num1 < this.SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref num1);
                                continue;
                            }
                            // Same order as the other setters: server write first, then the
                            // rollback entry with the previous string, then the cached field.
                            this.GetChannel().set_IPName_Long(this.OID_Long, value);
                            this.RollbackManager.Set(this._fieldIPName, PropertyId.Station_IPName, this);
                            this._fieldIPName = value;
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException exception1)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref num1, exception1, this.SessionInstance);
                            continue;
                        }
                        catch (System.Net.Sockets.SocketException exception2)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref num1, exception2, this.SessionInstance);
                            continue;
                        }
                        catch (System.Exception exception3)
                        {
                            Logger.DoLog("Station:string IPName: Got exception!", Logger.LogLevel.Error, exception3, new object[0]);
                            throw ;
                        }
                    }
                    scope1.Commit();
                }
            }
        }
        
        /// <summary>
        /// Integer form of the station's IP address. This setter sends the int unchanged and does
        /// no conversion to or from a dotted address text.
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("For internal use only (VB Developers).  Refer to PutIPAddressString and GetIPAddressString to work with a station computer's IP address.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public int IPAddress
        {
            get
            {
                return this._fieldIPAddress;
            }
            set
            {
                // Equality on int is a plain value comparison. For example, assigning 0 while the
                // cached value is 0 (the declared default) makes no server call.
                if (this._fieldIPAddress.Equals(value))
                {
                    return;
                }
                using (TransactionScope scope1 = new TransactionScope(this.SessionInstance))
                {
                    for (int num1 = 0; num1 < this.SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref num1);
                                continue;
                            }
                            // Channel write first, then the rollback record of the old int, then
                            // the field. A failed write leaves all three unchanged for the next
                            // attempt.
                            this.GetChannel().set_IPAddress_Long(this.OID_Long, value);
                            this.RollbackManager.Set(this._fieldIPAddress, PropertyId.Station_IPAddress, this);
                            this._fieldIPAddress = value;
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException exception1)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref num1, exception1, this.SessionInstance);
                            continue;
                        }
                        catch (System.Net.Sockets.SocketException exception2)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref num1, exception2, this.SessionInstance);
                            continue;
                        }
                        catch (System.Exception exception3)
                        {
                            Logger.DoLog("Station:int IPAddress: Got exception!", Logger.LogLevel.Error, exception3, new object[0]);
                            throw ;
                        }
                    }
                    scope1.Commit();
                }
            }
        }
        
        /// <summary>
        /// Offset added to a distance defined elsewhere, per its documentation attribute, with a
        /// declared default of 0.
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("User defined Offset to the static distance Attribute (defined in ResourceManager)Default: 0.0 mm")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double FixedConveyorRailDefaultDistanceOffset
        {
            get
            {
                return this._fieldFixedConveyorRailDefaultDistanceOffset;
            }
            set
            {
                // double.Equals treats NaN as equal to NaN and 0.0 as equal to -0.0. Assigning NaN
                // over NaN, or -0.0 over 0.0, therefore returns here without a server call.
                if (this._fieldFixedConveyorRailDefaultDistanceOffset.Equals(value))
                {
                    return;
                }
                using (TransactionScope scope1 = new TransactionScope(this.SessionInstance))
                {
                    for (int num1 = 0; num1 < this.SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref num1);
                                continue;
                            }
                            // The cast to double leaves the value as it is. The offset is sent
                            // exactly as assigned, then recorded for rollback and cached.
                            this.GetChannel().set_FixedConveyorRailDefaultDistanceOffset_Long(this.OID_Long, ((double) value));
                            this.RollbackManager.Set(this._fieldFixedConveyorRailDefaultDistanceOffset, PropertyId.Station_FixedConveyorRailDefaultDistanceOffset, this);
                            this._fieldFixedConveyorRailDefaultDistanceOffset = value;
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException exception1)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref num1, exception1, this.SessionInstance);
                            continue;
                        }
                        catch (System.Net.Sockets.SocketException exception2)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref num1, exception2, this.SessionInstance);
                            continue;
                        }
                        catch (System.Exception exception3)
                        {
                            Logger.DoLog("Station:double FixedConveyorRailDefaultDistanceOffset: Got exception!", Logger.LogLevel.Error, exception3, new object[0]);
                            throw ;
                        }
                    }
                    scope1.Commit();
                }
            }
        }
        
        /// <summary>
        /// Boolean station option with a declared default of false. Reads come from the cached
        /// field only.
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Default: False.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public bool Allow407TraceSOKO
        {
            get
            {
                return this._fieldAllow407TraceSOKO;
            }
            set
            {
                // Only a real flip of the flag reaches the server. Setting true twice in a row
                // makes one call.
                if (this._fieldAllow407TraceSOKO.Equals(value))
                {
                    return;
                }
                using (TransactionScope scope1 = new TransactionScope(this.SessionInstance))
                {
                    for (int num1 = 0; num1 < this.SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref num1);
                                continue;
                            }
                            // The write precedes the rollback entry and the field update, so after
                            // a thrown error the cached flag still matches what the server last
                            // accepted.
                            this.GetChannel().set_Allow407TraceSOKO_Long(this.OID_Long, value);
                            this.RollbackManager.Set(this._fieldAllow407TraceSOKO, PropertyId.Station_Allow407TraceSOKO, this);
                            this._fieldAllow407TraceSOKO = value;
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException exception1)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref num1, exception1, this.SessionInstance);
                            continue;
                        }
                        catch (System.Net.Sockets.SocketException exception2)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref num1, exception2, this.SessionInstance);
                            continue;
                        }
                        catch (System.Exception exception3)
                        {
                            Logger.DoLog("Station:bool Allow407TraceSOKO: Got exception!", Logger.LogLevel.Error, exception3, new object[0]);
                            throw ;
                        }
                    }
                    scope1.Commit();
                }
            }
        }
        
        /// <summary>
        /// Comment texts keyed by an int. The getter returns the proxy field itself, so every
        /// caller works on the same DictionaryProxy instance rather than a copy. No retry loop or
        /// server call runs here.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Comments")]
        [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("int", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Int, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CommentCollection_Token1)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("string", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.String, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CommentCollection_Token2)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<int, string> Comments
        {
            get
            {
                return this._fieldComments;
            }
        }
        
        /// <summary>
        /// The documentation attribute says a nonzero value overrides the station type's value,
        /// with 0 as the default. The setter does not check the RangeValue bounds of 0 to 10000 and
        /// sends any int.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 10000)]
        [System.ComponentModel.DefaultValue(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("If this value is set to non 0, it will override the value in the station type")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public int MaxNumberOfPlacementsPerGantry
        {
            get
            {
                return this._fieldMaxNumberOfPlacementsPerGantry;
            }
            set
            {
                // Example: setting 250 while 0 is cached makes one server call and records 0 for
                // rollback. Setting 250 again returns here.
                if (this._fieldMaxNumberOfPlacementsPerGantry.Equals(value))
                {
                    return;
                }
                using (TransactionScope scope1 = new TransactionScope(this.SessionInstance))
                {
                    for (int num1 = 0; num1 < this.SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref num1);
                                continue;
                            }
                            // The value goes to the server as given. Only after the call returns
                            // is the old count recorded for rollback and the new count cached.
                            this.GetChannel().set_MaxNumberOfPlacementsPerGantry_Long(this.OID_Long, value);
                            this.RollbackManager.Set(this._fieldMaxNumberOfPlacementsPerGantry, PropertyId.Station_MaxNumberOfPlacementsPerGantry, this);
                            this._fieldMaxNumberOfPlacementsPerGantry = value;
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException exception1)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref num1, exception1, this.SessionInstance);
                            continue;
                        }
                        catch (System.Net.Sockets.SocketException exception2)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref num1, exception2, this.SessionInstance);
                            continue;
                        }
                        catch (System.Exception exception3)
                        {
                            Logger.DoLog("Station:int MaxNumberOfPlacementsPerGantry: Got exception!", Logger.LogLevel.Error, exception3, new object[0]);
                            throw ;
                        }
                    }
                    scope1.Commit();
                }
            }
        }
        
        /// <summary>
        /// Flag stating whether the traceability option is installed, per its documentation
        /// attribute. This proxy only stores and forwards the flag; no license check happens here.
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Describes if the traceablitity option is installed on a station. Used for license checking")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public bool TraceabilitySystem
        {
            get
            {
                return this._fieldTraceabilitySystem;
            }
            set
            {
                // An unchanged flag returns before the TransactionScope is created, so no empty
                // transaction is committed.
                if (this._fieldTraceabilitySystem.Equals(value))
                {
                    return;
                }
                using (TransactionScope scope1 = new TransactionScope(this.SessionInstance))
                {
                    for (int num1 = 0; num1 < this.SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref num1);
                                continue;
                            }
                            // Same sequence as the other setters. If the retries run out, the
                            // cached flag keeps its previous value.
                            this.GetChannel().set_TraceabilitySystem_Long(this.OID_Long, value);
                            this.RollbackManager.Set(this._fieldTraceabilitySystem, PropertyId.Station_TraceabilitySystem, this);
                            this._fieldTraceabilitySystem = value;
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException exception1)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref num1, exception1, this.SessionInstance);
                            continue;
                        }
                        catch (System.Net.Sockets.SocketException exception2)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref num1, exception2, this.SessionInstance);
                            continue;
                        }
                        catch (System.Exception exception3)
                        {
                            Logger.DoLog("Station:bool TraceabilitySystem: Got exception!", Logger.LogLevel.Error, exception3, new object[0]);
                            throw ;
                        }
                    }
                    scope1.Commit();
                }
            }
        }
        
        /// <summary>
        /// Reference to another server object. Unlike the scalar properties, the getter can call
        /// the server, and the setter keeps an OID holder and the proxy object in step.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("This property links to the hardware configuration which is available on the station.")]
        [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Reference)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.HardwareConfiguration HardwareConfiguration
        {
            get
            {
                // The read path uses the same retry loop as the setters but opens no
                // TransactionScope, because it changes nothing on the server.
                for (int num1 = 0; num1 < this.SessionInstance.MaxNumberOfRetryAttempts; )
                {
                    try
                    {
                        if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref num1);
                            continue;
                        }
                        // A proxy already held locally ends the read at once, with no cache lookup
                        // and no server call.
                        if (this._fieldHardwareConfiguration != null)
                        {
                            break;
                        }
                        // When an OID is already known, the session's object cache is asked for
                        // the matching proxy first (passing false), which may still yield null.
                        if (this._fieldHardwareConfigurationId.IsLoaded)
                        {
                            this._fieldHardwareConfiguration = this.SessionInstance.ObjectCache.GetSubObject<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.HardwareConfiguration>(this._fieldHardwareConfigurationId.OID, false);
                        }
                        // The server is asked only when no OID is known or the cache gave nothing
                        // back. A successful reply also marks the session alive.
                        if (this._fieldHardwareConfigurationId.IsEmpty || this._fieldHardwareConfiguration == null)
                        {
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.HardwareConfiguration obj1 = this.GetChannel().get_HardwareConfigurationNi_Long(this.OID_Long);
                            this.SessionInstance.IsServiceAlive = true;
                            // A null reply leaves both the OID and the field unchanged. The getter
                            // then returns null, and the next read asks the server again.
                            if (obj1 != null)
                            {
                                // The OID is stored first. Then the proxy is obtained or created
                                // from the server data, with this station and ServerParentNamed
                                // passed along.
                                this._fieldHardwareConfigurationId.SetOID(obj1.OID_Long, this.SessionInstance);
                                this._fieldHardwareConfiguration = ObjectInstanceHelper.GetOrCreateNonserverReference<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.HardwareConfiguration, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.HardwareConfiguration>(this.SessionInstance, obj1, this, ServerParentNamed);
                            }
                        }
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException exception1)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref num1, exception1, this.SessionInstance);
                        continue;
                    }
                    catch (System.Net.Sockets.SocketException exception2)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref num1, exception2, this.SessionInstance);
                        continue;
                    }
                    catch (System.Exception exception3)
                    {
                        Logger.DoLog("Station:ProxyBiz.HardwareConfiguration HardwareConfiguration: Got exception!", Logger.LogLevel.Error, exception3, new object[0]);
                        throw ;
                    }
                }
                // Returns null if the attempts ran out or the server reported no hardware
                // configuration.
                return this._fieldHardwareConfiguration;
            }
            set
            {
                // Skips the same object already held, and a null assignment when no OID is loaded.
                // A null assignment while an OID is loaded but no proxy is cached is not skipped
                // and is sent to the server as a clear.
                if ((this._fieldHardwareConfiguration != null && this._fieldHardwareConfiguration.Equals(value)) || (this._fieldHardwareConfigurationId.IsLoaded == false && value == null))
                {
                    return;
                }
                // Runs once, before the scope and the retry loop, so it is not repeated on retries
                // and a failure here opens no transaction.
                ValidateObjectSessionInstances(value);
                using (TransactionScope scope1 = new TransactionScope(this.SessionInstance))
                {
                    for (int num1 = 0; num1 < this.SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref num1);
                                continue;
                            }
                            if (value != null)
                            {
                                // For a non-null value the server receives its OID as a nullable
                                // long. The local OID, the rollback record of the old object
                                // (possibly null) and the cached field follow, in that order.
                                this.GetChannel().set_HardwareConfigurationRef_Long(this.OID_Long, ((long?) value.OID_Long));
                                this._fieldHardwareConfigurationId.SetOID(value.OID_Long, this.SessionInstance);
                                this.RollbackManager.Set(this._fieldHardwareConfiguration, PropertyId.Station_HardwareConfiguration, this);
                                this._fieldHardwareConfiguration = value;
                            }
                            else
                            {
                                // Clearing uses a separate channel method with an empty nullable
                                // long, then resets the local OID to 0.
                                this.GetChannel().set_HardwareConfiguration_Long(this.OID_Long, default(System.Nullable<long>));
                                this._fieldHardwareConfigurationId.SetOID(0, this.SessionInstance);
                                this.RollbackManager.Set(this._fieldHardwareConfiguration, PropertyId.Station_HardwareConfiguration, this);
                                // The old object is handed to the RollbackManager before it is
                                // removed from ServerParentNamed and before the field is nulled.
                                // The rollback record therefore still holds the detached object.
                                if (this.ServerParentNamed != null)
                                {
                                    this.ServerParentNamed.RemoveSubObject(this._fieldHardwareConfiguration);
                                }
                                this._fieldHardwareConfiguration = null;
                            }
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException exception1)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref num1, exception1, this.SessionInstance);
                            continue;
                        }
                        catch (System.Net.Sockets.SocketException exception2)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref num1, exception2, this.SessionInstance);
                            continue;
                        }
                        catch (System.Exception exception3)
                        {
                            Logger.DoLog("Station:ProxyBiz.HardwareConfiguration HardwareConfiguration: Got exception!", Logger.LogLevel.Error, exception3, new object[0]);
                            throw ;
                        }
                    }
                    scope1.Commit();
                }
            }
        }
        
        /// <summary>
        /// Boolean switch for the alternative-components feature, default false. It follows the
        /// common setter sequence.
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Enables the feature altrenative components for the station.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public bool EnableAlternativeComponents
        {
            get
            {
                return this._fieldEnableAlternativeComponents;
            }
            set
            {
                // An unchanged value returns without a server call. Only a change opens a scope
                // and enters the retry loop.
                if (this._fieldEnableAlternativeComponents.Equals(value))
                {
                    return;
                }
                using (TransactionScope scope1 = new TransactionScope(this.SessionInstance))
                {
                    for (int num1 = 0; num1 < this.SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref num1);
                                continue;
                            }
                            // The channel write goes first. A communication or socket error here
                            // leaves the rollback log and the field untouched before the retry.
                            this.GetChannel().set_EnableAlternativeComponents_Long(this.OID_Long, value);
                            this.RollbackManager.Set(this._fieldEnableAlternativeComponents, PropertyId.Station_EnableAlternativeComponents, this);
                            this._fieldEnableAlternativeComponents = value;
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException exception1)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref num1, exception1, this.SessionInstance);
                            continue;
                        }
                        catch (System.Net.Sockets.SocketException exception2)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref num1, exception2, this.SessionInstance);
                            continue;
                        }
                        catch (System.Exception exception3)
                        {
                            Logger.DoLog("Station:bool EnableAlternativeComponents: Got exception!", Logger.LogLevel.Error, exception3, new object[0]);
                            throw ;
                        }
                    }
                    // Committed whenever the loop exits normally, whether or not a write succeeded
                    // within the allowed attempts.
                    scope1.Commit();
                }
            }
        }
        
        /// <summary>
        /// List of external-document links. The getter returns the shared ListProxy field directly,
        /// so callers change that same list instance, and reading it makes no server call.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Collection which contains references to external documents.")]
        [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("ExternalLink", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Object, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ExternalLinkCollection_Token1)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink> ExternalLinks
        {
            get
            {
                return this._fieldExternalLinks;
            }
        }
    }
}
