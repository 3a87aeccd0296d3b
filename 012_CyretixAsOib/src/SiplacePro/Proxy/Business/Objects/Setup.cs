/*
 * Client-side proxy for a setup object held by a remote service. It keeps local copies of the
 * setup's simple settings, its line reference and three collections, and sends writes and queries
 * over a channel obtained per session. Each constructor either creates the remote object or loads
 * an existing one, then passes the returned data contract to LoadData, which fills or merges the
 * fields; Reload goes through the same LoadData path. Remote operations share one shape: a retry
 * loop that probes service liveness, makes the call, and hands communication and socket errors to
 * ReliableChannelHelper, inside a committed TransactionScope for most writes. Notifications, undo
 * and the find and child-traversal methods read and update the same cached fields.
 */
using System;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using System.Messaging;
using System.Collections.Generic;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.Common.Proxy.Logging;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    ///<summary>
    /// Description: Contains station setups for a setup 
    ///</summary>

    [Serializable()]
    [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
    public sealed  class Setup : ServerObjectBase, ISetup, IReferableNamedObject, IObject, IDeserializationCallback, IProxy, IUndo
    {
		#region private members...
			
        #region Lazy Loaded members...
		
        /// <summary>
        /// Cached Line object behind the Line property. It stays null until the Line getter or one
        /// of the find and traversal methods resolves it from _fieldLineId. LoadData sets it back
        /// to null on each run, so the next read resolves the reference again from the coupler's
        /// current OID. AssignLine stores the caller's line here once the server has accepted it.
        /// </summary>
        private Line _fieldLine;
        /// <summary>
        /// Station-setup collection keyed by station-in-line. LoadData creates it on the first load
        /// and merges into it on later loads. For non-resource objects it is wired to handlers that
        /// refuse any client-side add, remove or clear. Its content is therefore filled by LoadData
        /// and by the notifications passed on in ProcessCreateNotification and
        /// ProcessDeleteSubObjectNotification.
        /// </summary>
        private DictionaryProxy<StationInLine, StationSetup> _fieldStationSetups;
        /// <summary>
        /// This field and the other primitive and enum fields below are local copies of the setup's
        /// settings. Each one is filled by LoadData from the data contract and changed by its
        /// property setter after a successful remote call. ProcessUpdateNotification can overwrite
        /// it, and IUndo.Undo swaps it. The getters return these copies without contacting the
        /// service.
        /// </summary>
        private bool _fieldFixAllNozzles;
        /// <summary>
        /// Comments keyed by an integer index. Unlike the station setups, edits through this
        /// collection are forwarded: the adding handler asks the service to store the comment and
        /// returns the record id the service gives back. LoadData later compares that record id for
        /// each index to decide whether an entry must be replaced.
        /// </summary>
        private DictionaryProxy<int, string> _fieldComments;
        private bool _fieldWhisperPCBBarcodes;
        private WhisperDownTheLineModeBarcodes _fieldWhisperDownTheLineModeBarcodes;
        private bool _fieldExternalVirtualInkspotHandling;
        /// <summary>
        /// Ordered list of external links. Its handlers send add, remove, clear, swap and move to
        /// the service using list positions, so the local order has to match the order the service
        /// uses. LoadData rebuilds that order from the data contract through SyncInternal.
        /// </summary>
        private ListProxy<ExternalLink> _fieldExternalLinks;
        private SetupReuseConcept _fieldReuseConcept;
        private WhisperDownTheLineMode _fieldWhisperDownTheLineMode;
        #endregion

        #region Lazy loaded Object reference members...
        /// <summary>
        /// Holds only the OID of the referenced line, set in LoadData and by update notifications
        /// for the line reference. Because the field is readonly, the same coupler instance lasts
        /// for the whole object and is re-pointed rather than replaced. The lazy resolution in the
        /// Line getter and the find methods runs only when its IsLoaded is true.
        /// </summary>
        private readonly Coupler _fieldLineId = new Coupler();
        #endregion
		
		#endregion
		#region public interface...

        [Model(false)]
        public NamedObjectBase AsNamedObjectBase
        {
            // Returns this same instance typed as the base class; nothing is copied.
            get { return this; }
        }

        /// <summary>
        /// Builds a new array on every read from the keys of StationSetups, one station for each
        /// station-in-line entry, in the dictionary's enumeration order. It reads the collection
        /// that LoadData creates, so it needs the object to have been loaded first. A station that
        /// appears under two keys appears twice in the array.
        /// </summary>
        public Station[] StationList
        {
            get
            {
                List<Station> stations = new List<Station>();
                foreach (StationInLine pStationInLine in this.StationSetups.Keys)
                {

                    stations.Add(pStationInLine.Station);
                }                
                return stations.ToArray();
            }
        }
        /// <summary>
        /// Collects the loaded feeders of the setup into a new dictionary on every read. Each key
        /// pairs a station setup with one of its station locations, plus a track number from that
        /// location's table. For example, one station setup with one location whose table has
        /// tracks 1, 2 and 3, with track 2 not loaded, gives two entries keyed ((setup, location),
        /// 1) and ((setup, location), 3).
        /// </summary>
        public Dictionary<KeyValuePair<KeyValuePair<StationSetup,StationLocation>,int>,IFeeder> FeederList
        {
            get
            {
                Dictionary<KeyValuePair<KeyValuePair<StationSetup,StationLocation>,int>,IFeeder> activeFeederList = new Dictionary<KeyValuePair<KeyValuePair<StationSetup,StationLocation>,int>,IFeeder>();
                foreach (StationSetup ptableStation in this.StationSetups.Values)
                {
                    foreach(StationLocation location in ptableStation.StationLocations.Values)
                    {
                        KeyValuePair<StationSetup,StationLocation> station = new KeyValuePair<StationSetup,StationLocation>(ptableStation,location);
                        // Locations without a table, and tables without track areas, contribute
                        // nothing instead of causing a failure.
                        if (location.Table != null && location.Table.TrackAreas != null)
                        {
                            
                            foreach(KeyValuePair<int,TrackArea> trackEntry in location.Table.TrackAreas)
                            {
                                TrackArea track = trackEntry.Value;
                                // Only tracks that are marked loaded and carry a feeder are taken;
                                // empty or unloaded tracks are skipped.
                                if (track.Loaded && track.Feeder != null)
                                {
                                    // Dictionary.Add throws ArgumentException when the key is
                                    // already present. The key is a struct compared field by
                                    // field, so two entries clash only when setup, location and
                                    // track number all match.
                                    activeFeederList.Add(new KeyValuePair<KeyValuePair<StationSetup,StationLocation>,int>(station, trackEntry.Key), track.Feeder);
                                }
                            }
                        }
                    }
                }
                return activeFeederList;
            }
        }
        
        #region Properties
			
		#region Proprietary Properties...
			
        [PropertyStereoType(PropertyType.Coupler)]
        [Model(true)]
        [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
        [DefaultValue((string)null)]
        [Documentation("Use this type of link to maintain a live connection to a Line object.")]
        public Line Line
        {
            get
            {
                // Resolves the line lazily. The first read after LoadData turns the coupler's OID
                // into a Line instance through the session and caches it. While the coupler holds
                // no OID, the getter keeps returning null. After resolution it returns the cached
                // instance until LoadData clears it or AssignLine sets it.
                if (_fieldLine == null && _fieldLineId.IsLoaded)
                {
                    _fieldLine = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Line>(this.SessionInstance, _fieldLineId);
                }
                return _fieldLine;
            }
        }

        [PropertyStereoType(PropertyType.Collection)]
        [Model(true)]
        [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [CollectionType("StationInLine",CollectionTypeAttribute.PartType.Key,1,ObjectStereotype.ReferenceNonServerObject,PropertyId.StationSetupCollection_Token1)]
        [CollectionType("StationSetup",CollectionTypeAttribute.PartType.Key,1,ObjectStereotype.Object,PropertyId.StationSetupCollection_Token2)]
        [Documentation("Link to StationSetupCollection, which contains a list of links to camera, vision system, and station location per each station in a line.")]
        public DictionaryProxy<StationInLine, StationSetup> StationSetups
        {
            get
            {
                
                // Returns the collection proxy itself, not a copy, so callers see later merges
                // made by LoadData. It is null only before the first LoadData, which creates it
                // and never sets it back to null.
                return _fieldStationSetups;
            }
		}

        [PropertyStereoType(PropertyType.Primitive)]
        [Model(true)]
        [DefaultValue(false)]
        [Documentation("If True, all nozzles in the setup will not be re-positioned during subsequent optimizations. Default: False")]
        public bool FixAllNozzles
        {
            get
            {
                
                return _fieldFixAllNozzles;
            }
            set
            {
                // Assigning the current value does nothing: there is no remote call, no
                // transaction and no rollback entry.
                if (_fieldFixAllNozzles.Equals(value))
                {
                    return;
                }
                // The scope wraps the whole retry loop. Commit is reached only if no exception
                // escapes the loop; an escaping exception disposes the scope without committing.
                using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
                {
                    int nFailCounter = 0;
                    // Retry loop shared by the remote operations in this class. nFailCounter is
                    // passed by reference to the two helper calls, which are the only places in
                    // the loop that can raise it, and a successful call leaves through break. If
                    // the counter reaches MaxNumberOfRetryAttempts first, execution continues
                    // after the loop with the field unchanged.
                    while (nFailCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // While the session marks the service as down and is not initialising,
                            // an iteration only probes the connection and does not send the
                            // change. The change goes out in a later iteration in which this
                            // condition no longer holds.
                            if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nFailCounter);
                            }
                            else
                            {
                                
                                // The remote write happens first. If it throws, neither the
                                // rollback record nor the local field below has been touched, so
                                // the local value stays as it was.
                                GetChannel().set_FixAllNozzles_Long((long)this.OID_Long, (bool)value);
                                // Passes the value before assignment under this property's id, so
                                // a rollback or IUndo.Undo can restore it. This call must run
                                // before the field is overwritten on the next line.
                                RollbackManager.Set(_fieldFixAllNozzles, PropertyId.Setup_FixAllNozzles, this);
                                this._fieldFixAllNozzles = value;
                                // A successful call marks the session's service as alive again, so
                                // later operations on the same session skip the probe branch.
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            
                        }
                        catch (CommunicationException e)
                        {
                            // Communication failures are handed to the helper together with the
                            // counter and the session. The loop then tries again unless the helper
                            // has raised the counter to the limit.
                            ReliableChannelHelper.HandleCommunicationError(ref nFailCounter, e, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e) // this handler is necessary because we want to avoid framework Exception types when communication fails
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nFailCounter, e, this.SessionInstance);
                        }
                        catch (Exception exception)
                        {
                            // Any other exception is logged with the property name and rethrown
                            // unchanged. This ends the loop and leaves the transaction
                            // uncommitted.
                            Logger.DoLog("Setup:" + "bool FixAllNozzles"+ ": Got exception!", Logger.LogLevel.Error, exception);
                            throw;
                        }
                    }
                    // Commit also runs when the loop ended because the retry limit was reached.
                    transactionScope.Commit();
                }
                
            }            
        }
        [PropertyStereoType(PropertyType.Collection)]
        [Model(true)]
        [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [CollectionType("int",CollectionTypeAttribute.PartType.Key,1,ObjectStereotype.Int,PropertyId.CommentCollection_Token1)]
        [CollectionType("string",CollectionTypeAttribute.PartType.Key,1,ObjectStereotype.String,PropertyId.CommentCollection_Token2)]
        [Documentation("Returns the Comments collection")]
        public DictionaryProxy<int, string> Comments
        {
            get
            {
                
                // Returns the comments collection proxy itself. For non-resource objects, edits
                // made through it are sent to the service by OnCommentsAdding, OnCommentsRemoving
                // and OnCommentsClearing, which LoadData wires up.
                return _fieldComments;
            }
		}

        [PropertyStereoType(PropertyType.Primitive)]
        [Model(true)]
        [DefaultValue(false)]
        [Documentation("Enables and disables the whispering of pcb barcodes at the line.")]
        public bool WhisperPCBBarcodes
        {
            get
            {
                
                return _fieldWhisperPCBBarcodes;
            }
            set
            {
                // Follows the same write path as FixAllNozzles. It compares with the cached value,
                // sends the change inside a transaction and retry loop, records the old value for
                // rollback, and then stores the new one.
                if (_fieldWhisperPCBBarcodes.Equals(value))
                {
                    return;
                }
                using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
                {
                    int nFailCounter = 0;
                    while (nFailCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nFailCounter);
                            }
                            else
                            {
                                
                                // The call carries this object's OID and the new flag. The local
                                // field changes only after the call returns.
                                GetChannel().set_WhisperPCBBarcodes_Long((long)this.OID_Long, (bool)value);
                                RollbackManager.Set(_fieldWhisperPCBBarcodes, PropertyId.Setup_WhisperPCBBarcodes, this);
                                this._fieldWhisperPCBBarcodes = value;
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            
                        }
                        catch (CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nFailCounter, e, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e) // this handler is necessary because we want to avoid framework Exception types when communication fails
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nFailCounter, e, this.SessionInstance);
                        }
                        catch (Exception exception)
                        {
                            Logger.DoLog("Setup:" + "bool WhisperPCBBarcodes"+ ": Got exception!", Logger.LogLevel.Error, exception);
                            throw;
                        }
                    }
                    transactionScope.Commit();
                }
                
            }            
        }
        [PropertyStereoType(PropertyType.Primitive)]
        [Model(true)]
        [DefaultValue(WhisperDownTheLineModeBarcodes.Disabled)]
        [Documentation("Determines the mode of whispering barcodes.")]
        public WhisperDownTheLineModeBarcodes WhisperDownTheLineModeBarcodes
        {
            get
            {
                
                return _fieldWhisperDownTheLineModeBarcodes;
            }
            set
            {
                if (_fieldWhisperDownTheLineModeBarcodes.Equals(value))
                {
                    return;
                }
                using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
                {
                    int nFailCounter = 0;
                    while (nFailCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nFailCounter);
                            }
                            else
                            {
                                
                                // The enum is sent as its integer value. LoadData and the update
                                // notification cast incoming values back to
                                // WhisperDownTheLineModeBarcodes, so both sides rely on the same
                                // numeric values.
                                GetChannel().set_WhisperDownTheLineModeBarcodes_Int_Long((long)this.OID_Long, (int)value);
                                RollbackManager.Set(_fieldWhisperDownTheLineModeBarcodes, PropertyId.Setup_WhisperDownTheLineModeBarcodes, this);
                                this._fieldWhisperDownTheLineModeBarcodes = value;
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            
                        }
                        catch (CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nFailCounter, e, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e) // this handler is necessary because we want to avoid framework Exception types when communication fails
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nFailCounter, e, this.SessionInstance);
                        }
                        catch (Exception exception)
                        {
                            Logger.DoLog("Setup:" + "ProxyBizTypes.WhisperDownTheLineModeBarcodes WhisperDownTheLineModeBarcodes"+ ": Got exception!", Logger.LogLevel.Error, exception);
                            throw;
                        }
                    }
                    transactionScope.Commit();
                }
                
            }            
        }
        [PropertyStereoType(PropertyType.Primitive)]
        [Model(true)]
        [DefaultValue(false)]
        [Documentation("Enables the control of panel production by an external system.")]
        public bool ExternalVirtualInkspotHandling
        {
            get
            {
                
                return _fieldExternalVirtualInkspotHandling;
            }
            set
            {
                // An unchanged value returns before any transaction is opened, so assigning the
                // same flag again costs no round trip.
                if (_fieldExternalVirtualInkspotHandling.Equals(value))
                {
                    return;
                }
                using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
                {
                    int nFailCounter = 0;
                    while (nFailCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nFailCounter);
                            }
                            else
                            {
                                
                                GetChannel().set_ExternalVirtualInkspotHandling_Long((long)this.OID_Long, (bool)value);
                                // Captures the flag as it was before this write, for rollback and
                                // undo.
                                RollbackManager.Set(_fieldExternalVirtualInkspotHandling, PropertyId.Setup_ExternalVirtualInkspotHandling, this);
                                this._fieldExternalVirtualInkspotHandling = value;
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            
                        }
                        catch (CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nFailCounter, e, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e) // this handler is necessary because we want to avoid framework Exception types when communication fails
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nFailCounter, e, this.SessionInstance);
                        }
                        catch (Exception exception)
                        {
                            Logger.DoLog("Setup:" + "bool ExternalVirtualInkspotHandling"+ ": Got exception!", Logger.LogLevel.Error, exception);
                            throw;
                        }
                    }
                    transactionScope.Commit();
                }
                
            }            
        }
        [PropertyStereoType(PropertyType.Collection)]
        [Model(true)]
        [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [CollectionType("ExternalLink",CollectionTypeAttribute.PartType.Key,1,ObjectStereotype.Object,PropertyId.ExternalLinkCollection_Token1)]
        [Documentation("Collection which contains references to external documents.")]
        public ListProxy<ExternalLink> ExternalLinks
        {
            get
            {
                
                // Returns the list proxy itself. Its order is the order that the remove, swap and
                // move handlers translate into indexes for the service.
                return _fieldExternalLinks;
            }
		}

        [PropertyStereoType(PropertyType.Primitive)]
        [Model(true)]
        [DefaultValue(SetupReuseConcept.Undefined)]
        [Documentation("Specifies if and how a SIPLACE Pro setup is reused. The setup can exists as permanent pre assembled setup or it can be, when used repeatedly, assembled each time (the material is not permanently used).")]
        public SetupReuseConcept ReuseConcept
        {
            get
            {
                
                return _fieldReuseConcept;
            }
            set
            {
                // Equals on an enum compares the underlying values, so assigning the concept
                // already cached does nothing.
                if (_fieldReuseConcept.Equals(value))
                {
                    return;
                }
                using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
                {
                    int nFailCounter = 0;
                    while (nFailCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nFailCounter);
                            }
                            else
                            {
                                
                                // Sent as the enum's integer value, the same form in which
                                // LoadData receives it back as ReuseConcept_Int.
                                GetChannel().set_ReuseConcept_Int_Long((long)this.OID_Long, (int)value);
                                RollbackManager.Set(_fieldReuseConcept, PropertyId.Setup_ReuseConcept, this);
                                this._fieldReuseConcept = value;
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            
                        }
                        catch (CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nFailCounter, e, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e) // this handler is necessary because we want to avoid framework Exception types when communication fails
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nFailCounter, e, this.SessionInstance);
                        }
                        catch (Exception exception)
                        {
                            Logger.DoLog("Setup:" + "ProxyBizTypes.SetupReuseConcept ReuseConcept"+ ": Got exception!", Logger.LogLevel.Error, exception);
                            throw;
                        }
                    }
                    transactionScope.Commit();
                }
                
            }            
        }
        
		#endregion
        
        #region Pass-through properties

        #region Simple (boolean, string, enum) Pass-through Properties

        [Model(false)]
        [Documentation("Returns a static string Array of the Station Names in this Setup")]
        public ArrayList StationNameList
        {
            get
            {
                // Queried from the service on every read and never cached. payload stays null if
                // the loop ends without a successful call, so callers can receive null.
                ArrayList payload = null;
                int nFailCounter = 0;
                while (nFailCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nFailCounter);
                        }
                        else
                        {
                            // Only a successful call assigns payload and leaves the loop. A
                            // communication error sends the loop round again with payload still
                            // null.
                            payload = GetChannel().get_StationNameList_Long((long)OID_Long);
                            this.SessionInstance.IsServiceAlive = true;                            
                            break;
                        }
                        
                    }
                    catch (CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nFailCounter, e, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e) // this handler is necessary because we want to avoid framework Exception types when communication fails
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nFailCounter, e, this.SessionInstance);
                    }
                    catch (Exception exception)
                    {
                        Logger.DoLog("Setup:" + "System.Collections.ArrayList StationNameList"+ ": Got exception!", Logger.LogLevel.Error, exception);
                        throw;
                    }
                }

                return payload;
                
            }            
        }
        [Model(false)]
        [Documentation("Returns a static string Array of the Location Names in this Setup")]
        public ArrayList LocationNameList
        {
            get
            {
                // Works like StationNameList: a new server query on every read, with null as the
                // result when no attempt succeeds.
                ArrayList payload = null;
                int nFailCounter = 0;
                while (nFailCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nFailCounter);
                        }
                        else
                        {
                            payload = GetChannel().get_LocationNameList_Long((long)OID_Long);
                            this.SessionInstance.IsServiceAlive = true;                            
                            break;
                        }
                        
                    }
                    catch (CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nFailCounter, e, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e) // this handler is necessary because we want to avoid framework Exception types when communication fails
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nFailCounter, e, this.SessionInstance);
                    }
                    catch (Exception exception)
                    {
                        Logger.DoLog("Setup:" + "System.Collections.ArrayList LocationNameList"+ ": Got exception!", Logger.LogLevel.Error, exception);
                        throw;
                    }
                }

                return payload;
                
            }            
        }
        [Model(false)]
        public bool IsWDTLCapable
        {
            get
            {
                // Read-only capability query. The value starts as false and stays false if no
                // attempt succeeds.
                bool payload = default(bool);
                int nFailCounter = 0;
                while (nFailCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nFailCounter);
                        }
                        else
                        {
                            payload = GetChannel().get_IsWDTLCapable_Long((long)OID_Long);
                            this.SessionInstance.IsServiceAlive = true;                            
                            break;
                        }
                        
                    }
                    catch (CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nFailCounter, e, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e) // this handler is necessary because we want to avoid framework Exception types when communication fails
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nFailCounter, e, this.SessionInstance);
                    }
                    catch (Exception exception)
                    {
                        Logger.DoLog("Setup:" + "bool IsWDTLCapable"+ ": Got exception!", Logger.LogLevel.Error, exception);
                        throw;
                    }
                }

                return payload;
                
            }            
        }
        [Model(false)]
        public bool IsMixed705
        {
            get
            {
                // Same query pattern. Nothing is stored, so two reads can return different values
                // if the server's state changes between them.
                bool payload = default(bool);
                int nFailCounter = 0;
                while (nFailCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nFailCounter);
                        }
                        else
                        {
                            payload = GetChannel().get_IsMixed705_Long((long)OID_Long);
                            this.SessionInstance.IsServiceAlive = true;                            
                            break;
                        }
                        
                    }
                    catch (CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nFailCounter, e, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e) // this handler is necessary because we want to avoid framework Exception types when communication fails
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nFailCounter, e, this.SessionInstance);
                    }
                    catch (Exception exception)
                    {
                        Logger.DoLog("Setup:" + "bool IsMixed705"+ ": Got exception!", Logger.LogLevel.Error, exception);
                        throw;
                    }
                }

                return payload;
                
            }            
        }
        [Model(false)]
        public int TotalAvailablePlacingAreas
        {
            get
            {
                // The count starts at 0 and is replaced only by a successful call.
                int payload = default(int);
                int nFailCounter = 0;
                while (nFailCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nFailCounter);
                        }
                        else
                        {
                            payload = GetChannel().get_TotalAvailablePlacingAreas_Long((long)OID_Long);
                            this.SessionInstance.IsServiceAlive = true;                            
                            break;
                        }
                        
                    }
                    catch (CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nFailCounter, e, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e) // this handler is necessary because we want to avoid framework Exception types when communication fails
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nFailCounter, e, this.SessionInstance);
                    }
                    catch (Exception exception)
                    {
                        Logger.DoLog("Setup:" + "int TotalAvailablePlacingAreas"+ ": Got exception!", Logger.LogLevel.Error, exception);
                        throw;
                    }
                }

                return payload;
                
            }            
        }
        [Model(false)]
        public bool IsPCBBarcodeWDTLCapable
        {
            get
            {
                // Capability flag fetched on every access. No field mirrors it, so
                // ProcessUpdateNotification and IUndo.Undo have nothing to update for it.
                bool payload = default(bool);
                int nFailCounter = 0;
                while (nFailCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nFailCounter);
                        }
                        else
                        {
                            payload = GetChannel().get_IsPCBBarcodeWDTLCapable_Long((long)OID_Long);
                            this.SessionInstance.IsServiceAlive = true;                            
                            break;
                        }
                        
                    }
                    catch (CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nFailCounter, e, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e) // this handler is necessary because we want to avoid framework Exception types when communication fails
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nFailCounter, e, this.SessionInstance);
                    }
                    catch (Exception exception)
                    {
                        Logger.DoLog("Setup:" + "bool IsPCBBarcodeWDTLCapable"+ ": Got exception!", Logger.LogLevel.Error, exception);
                        throw;
                    }
                }

                return payload;
                
            }            
        }
        [Model(false)]
        public bool SupportsAlternativeComponents
        {
            get
            {
                // Like the other capability flags, the result comes from the service alone; no
                // local station data is consulted.
                bool payload = default(bool);
                int nFailCounter = 0;
                while (nFailCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nFailCounter);
                        }
                        else
                        {
                            payload = GetChannel().get_SupportsAlternativeComponents_Long((long)OID_Long);
                            this.SessionInstance.IsServiceAlive = true;                            
                            break;
                        }
                        
                    }
                    catch (CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nFailCounter, e, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e) // this handler is necessary because we want to avoid framework Exception types when communication fails
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nFailCounter, e, this.SessionInstance);
                    }
                    catch (Exception exception)
                    {
                        Logger.DoLog("Setup:" + "bool SupportsAlternativeComponents"+ ": Got exception!", Logger.LogLevel.Error, exception);
                        throw;
                    }
                }

                return payload;
                
            }            
        }
        [Model(false)]
        public bool DoesAnyStationSupportSPS
        {
            get
            {
                // The question is answered by the service for the setup as a whole rather than by
                // scanning StationSetups locally.
                bool payload = default(bool);
                int nFailCounter = 0;
                while (nFailCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nFailCounter);
                        }
                        else
                        {
                            payload = GetChannel().get_DoesAnyStationSupportSPS_Long((long)OID_Long);
                            this.SessionInstance.IsServiceAlive = true;                            
                            break;
                        }
                        
                    }
                    catch (CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nFailCounter, e, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e) // this handler is necessary because we want to avoid framework Exception types when communication fails
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nFailCounter, e, this.SessionInstance);
                    }
                    catch (Exception exception)
                    {
                        Logger.DoLog("Setup:" + "bool DoesAnyStationSupportSPS"+ ": Got exception!", Logger.LogLevel.Error, exception);
                        throw;
                    }
                }

                return payload;
                
            }            
        }
        [Model(true)]
        [DefaultValue(WhisperDownTheLineMode.Disabled)]
        [Documentation("(line control needs it to fulfill the interface ILineControl2 to the station).Today's whispering down the line transfers info. such as bad marks on individual circuits from one mchine to the subsequent machine. This means that the info. to be transferred has to come from the previous machine.With the new development such as the bad mark sensor, it is no longer necessary for the 1st placement machine to read all bad marks. The optimizer has to consider where the bad mark information will be read and use that info. for balancing a line.")]
        public WhisperDownTheLineMode WhisperDownTheLineMode
        {
            get
            {
                
                return _fieldWhisperDownTheLineMode;
            }
            set
            {
                // Unlike the read-only pass-through members in this region, this property has a
                // cached field and a full write path with rollback recording, matching the
                // proprietary properties above.
                if (_fieldWhisperDownTheLineMode.Equals(value))
                {
                    return;
                }
                using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
                {
                    int nFailCounter = 0;
                    while (nFailCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nFailCounter);
                            }
                            else
                            {
                                
                                // Sent as an integer. The local field is updated only after the
                                // call returns, and the rollback record on the next line captures
                                // the previous mode.
                                GetChannel().set_WhisperDownTheLineMode_Int_Long((long)this.OID_Long, (int)value);
                                RollbackManager.Set(_fieldWhisperDownTheLineMode, PropertyId.Setup_WhisperDownTheLineMode, this);
                                this._fieldWhisperDownTheLineMode = value;
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            
                        }
                        catch (CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nFailCounter, e, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e) // this handler is necessary because we want to avoid framework Exception types when communication fails
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nFailCounter, e, this.SessionInstance);
                        }
                        catch (Exception exception)
                        {
                            Logger.DoLog("Setup:" + "ProxyBizTypes.WhisperDownTheLineMode WhisperDownTheLineMode"+ ": Got exception!", Logger.LogLevel.Error, exception);
                            throw;
                        }
                    }
                    transactionScope.Commit();
                }
                
            }            
        }
        
        #endregion
        
        #region Enum Pass-through Properties

        [Model(false)]
        [System.Obsolete]
        [Documentation("Activates or deactivates the option random setup during online preparation for all capable tables.")]
        public TriState AllowRandomSetupForAllTables
        {
            get
            {
                // Undefined is what the getter returns when no attempt succeeds.
                TriState payload = TriState.Undefined;
                int nFailCounter = 0;
                while (nFailCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nFailCounter);
                        }
                        else
                        {
                            // The service returns an integer that is cast straight to TriState. C#
                            // does not check the range, so a number outside the enum's members is
                            // kept as that raw value.
                            payload = (TriState)GetChannel().get_AllowRandomSetupForAllTables_Int((int)OID_Long);
                            this.SessionInstance.IsServiceAlive = true;                            
                            break;
                        }
                        
                    }
                    catch (CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nFailCounter, e, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e) // this handler is necessary because we want to avoid framework Exception types when communication fails
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nFailCounter, e, this.SessionInstance);
                    }
                    catch (Exception exception)
                    {
                        Logger.DoLog("Setup:" + "ProxyBizTypes.TriState AllowRandomSetupForAllTables"+ ": Got exception!", Logger.LogLevel.Error, exception);
                        throw;
                    }
                }

                return payload;
                
            }            
            set
            {
                // There is no equality check and no cached field. Every assignment, even of the
                // value just read, opens a transaction and makes a remote call.
                using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
                {
                    int nFailCounter = 0;
                    while (nFailCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nFailCounter);
                            }
                            else
                            {
                                
                                // No rollback record is written and no local state changes; the
                                // next read fetches the value from the service again.
                                GetChannel().set_AllowRandomSetupForAllTables_Int((int)OID_Long, (int)value);
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            
                        }
                        catch (CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nFailCounter, e, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e) // this handler is necessary because we want to avoid framework Exception types when communication fails
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nFailCounter, e, this.SessionInstance);
                        }
                        catch (Exception exception)
                        {
                            Logger.DoLog("Setup:" + "ProxyBizTypes.TriState AllowRandomSetupForAllTables"+ ": Got exception!", Logger.LogLevel.Error, exception);
                            throw;
                        }
                    }
                    transactionScope.Commit();
                }
                
            }            
        }
        
        #endregion
        
        #endregion
        
        #endregion
        #region Methods

        #region Pass-through Methods

        public bool AssignLine(Line pLine)
        {
            try
            {
                // A null line is sent as a null OID rather than rejected; the service's answer
                // decides the outcome.
                long? nLineOid = (pLine != null) ? (long?)pLine.OID_Long : null;
                bool returnValue = false;
                using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
                {
                    int nFailCounter = 0;
                    while (nFailCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nFailCounter);
                            }
                            else
                            {
                                // Only the server's boolean answer is captured inside the loop;
                                // local fields are not touched here.
                                returnValue = GetChannel().AssignLine_Long((long)this.OID_Long, nLineOid);
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nFailCounter, e, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e) // this handler is necessary because we want to avoid framework Exception types when communication fails
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nFailCounter, e, this.SessionInstance);
                        }
                    }
                    // The transaction is closed before OnAssignLineBusinessRuleCheck runs, so the
                    // reload happens outside this scope.
                    transactionScope.Commit();
                }
                // The server's answer passes through the business-rule step, which reloads this
                // object. When the answer is true, that step also keeps pLine as the cached line.
                returnValue = OnAssignLineBusinessRuleCheck(returnValue, pLine);
                return returnValue;
            }
            catch (Exception exception)
            {
                Logger.DoLog("Setup.AssignLine(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        private bool OnAssignLineBusinessRuleCheck(bool proxyReturn,Line pLine)
        {
            // The reload runs before the Line field is set. LoadData clears _fieldLine, so setting
            // the field afterwards keeps the object the caller passed in, if the server accepted it.
            BusinessRuleReload();
            if (proxyReturn)
                _fieldLine = (Line)pLine;
            // The server's answer is returned unchanged.
            return proxyReturn; 
        }

        public bool GetTableFromFeeder(IFeeder pFeeder, out Table ppTable)
        {
            try
            {
                // The feeder must be an ObjectBase. Any other IFeeder implementation fails this
                // cast, and a null feeder fails on OID_Long. Either exception is logged and
                // rethrown by the outer catch.
                long nFeederOid = ((ObjectBase)pFeeder).OID_Long;
                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Table tableData = null;
                ppTable = null;
                bool returnValue = false;
                int nFailCounter = 0;
                while (nFailCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nFailCounter);
                        }
                        else
                        {
                            // Runs outside a transaction scope because it only reads. The table
                            // comes back as a data contract through the out parameter.
                            returnValue = GetChannel().GetTableFromFeeder_Long((long)this.OID_Long, nFeederOid, out tableData);
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nFailCounter, e, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e) // this handler is necessary because we want to avoid framework Exception types when communication fails
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nFailCounter, e, this.SessionInstance);
                    }
                }
                // The data contract is turned into a Table proxy by the session helper. This step
                // also runs when the loop ended without a successful call, in which case tableData
                // is still null.
                ppTable = ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Table, Table>(this.SessionInstance, tableData);
                return returnValue;
            }
            catch (Exception exception)
            {
                Logger.DoLog("Setup.GetTableFromFeeder(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        public void SetAllFixed(bool bSetFeedersFixed, bool bSetComponentsFixed)
        {
            try
            {
                using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
                {
                    int nFailCounter = 0;
                    while (nFailCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nFailCounter);
                            }
                            else
                            {
                                // Both flags are passed to the service as given, inside a
                                // transaction that is committed before the reload below.
                                GetChannel().SetAllFixed_Long((long)this.OID_Long, bSetFeedersFixed, bSetComponentsFixed);
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nFailCounter, e, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e) // this handler is necessary because we want to avoid framework Exception types when communication fails
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nFailCounter, e, this.SessionInstance);
                        }
                    }
                    transactionScope.Commit();
                }
                // Runs only after the transaction has committed and only if no exception escaped.
                // It calls BusinessRuleReload after the server-side change.
                OnSetAllFixedBusinessRuleCheck(bSetFeedersFixed, bSetComponentsFixed);
            }
            catch (Exception exception)
            {
                Logger.DoLog("Setup.SetAllFixed(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        private void OnSetAllFixedBusinessRuleCheck(bool bSetFeedersFixed,bool bSetComponentsFixed)
        {
            BusinessRuleReload();
        }

        public void SetAllUnFixed(bool bSetFeedersUnFixed, bool bSetComponentsUnFixed)
        {
            try
            {
                using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
                {
                    int nFailCounter = 0;
                    while (nFailCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nFailCounter);
                            }
                            else
                            {
                                GetChannel().SetAllUnFixed_Long((long)this.OID_Long, bSetFeedersUnFixed, bSetComponentsUnFixed);
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nFailCounter, e, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e) // this handler is necessary because we want to avoid framework Exception types when communication fails
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nFailCounter, e, this.SessionInstance);
                        }
                    }
                    transactionScope.Commit();
                }
                // Mirror of SetAllFixed. The unfix call is committed first, and the business-rule
                // reload follows only if that succeeded.
                OnSetAllUnFixedBusinessRuleCheck(bSetFeedersUnFixed, bSetComponentsUnFixed);
            }
            catch (Exception exception)
            {
                Logger.DoLog("Setup.SetAllUnFixed(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        private void OnSetAllUnFixedBusinessRuleCheck(bool bSetFeedersUnFixed,bool bSetComponentsUnFixed)
        {
            BusinessRuleReload();
        }

        public int GetLocationNumberForStation(StationInLine pStationInLine, StationLocation pStationLocation, int lTrackNumber)
        {
            try
            {
                // Null station or location arguments are sent as null OIDs; the service decides
                // what they mean.
                long? nStationInLineOid = (pStationInLine != null) ? (long?)pStationInLine.OID_Long : null;
                long? nStationLocationOid = (pStationLocation != null) ? (long?)pStationLocation.OID_Long : null;
                int returnValue = 0;
                int nFailCounter = 0;
                while (nFailCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nFailCounter);
                        }
                        else
                        {
                            returnValue = GetChannel().GetLocationNumberForStation_Long((long)this.OID_Long, nStationInLineOid, nStationLocationOid, lTrackNumber);
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nFailCounter, e, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e) // this handler is necessary because we want to avoid framework Exception types when communication fails
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nFailCounter, e, this.SessionInstance);
                    }
                }
                // Returns 0 when no attempt succeeded.
                return returnValue;
            }
            catch (Exception exception)
            {
                Logger.DoLog("Setup.GetLocationNumberForStation(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        public void DeleteUnusedChildTables()
        {
            try
            {
                int nFailCounter = 0;
                while (nFailCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nFailCounter);
                        }
                        else
                        {
                            // Runs without a transaction scope and without a reload, so this call
                            // does not refresh the cached collections of this proxy.
                            GetChannel().DeleteUnusedChildTables_Long((long)this.OID_Long);
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nFailCounter, e, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e) // this handler is necessary because we want to avoid framework Exception types when communication fails
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nFailCounter, e, this.SessionInstance);
                    }
                }
            }
            catch (Exception exception)
            {
                Logger.DoLog("Setup.DeleteUnusedChildTables(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        public string GetAbbreviatedLocationString(StationSetup stationSetup, Location location)
        {
            try
            {
                // Either argument may be null and is then sent as a null OID.
                long? nStationSetupOid = (stationSetup != null) ? (long?)stationSetup.OID_Long : null;
                long? nLocationOid = (location != null) ? (long?)location.OID_Long : null;
                string returnValue = null;
                int nFailCounter = 0;
                while (nFailCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nFailCounter);
                        }
                        else
                        {
                            returnValue = GetChannel().GetAbbreviatedLocationString_Long((long)this.OID_Long, nStationSetupOid, nLocationOid);
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nFailCounter, e, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e) // this handler is necessary because we want to avoid framework Exception types when communication fails
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nFailCounter, e, this.SessionInstance);
                    }
                }
                return returnValue;
            }
            catch (Exception exception)
            {
                Logger.DoLog("Setup.GetAbbreviatedLocationString(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }
        
        #region Local Methods
        /// <summary>
        /// Linear search over StationSetups using the station's Equals. Returns the station setup
        /// of the first key whose station matches, or null for a null station or no match.
        /// </summary>
        public StationSetup GetStationSetup(Station station)
        {
            if (station != null)
            {
                foreach (KeyValuePair<StationInLine, StationSetup> entry in StationSetups)
                {
                    if (entry.Key.Station.Equals(station))
                    {
                        return entry.Value;
                    }
                }
            }
            return null;
        }
        
        
        /// <summary>
        /// Finds the station setup for the station first, then looks the location up through that
        /// setup's StationLocations indexer. Returns null when either argument is null or the
        /// station has no setup in this object.
        /// </summary>
        public StationLocation GetStationLocation(Location location,Station station)
        {
            if (location != null && station !=null)
            {
                StationSetup stationSetup = this.GetStationSetup(station);
                if(stationSetup!=null)
                    return stationSetup.StationLocations[location];
            }
            return null;
        }
        /// <summary>
        /// Same lookup without the station search, for callers that already hold the station setup.
        /// </summary>
        public StationLocation GetStationLocation(Location location,StationSetup stationSetup)
        {
            if (stationSetup!= null && location != null)
            {   
                    return stationSetup.StationLocations[location];
            }
            return null;
        }
        /// <summary>
        /// Reverse lookup: scans the station setups for one whose StationLocations contains this
        /// location as a value. Returns the first match, or null.
        /// </summary>
        public StationSetup GetStationSetup(StationLocation stationLocation)
        {
            if (stationLocation != null)
            {
                foreach (KeyValuePair<StationInLine, StationSetup> entry in StationSetups)
                {
                    if (entry.Value.StationLocations.ContainsValue(stationLocation))
                    {
                        return entry.Value;
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Matches tables by OID rather than by reference, so a different proxy instance for the
        /// same table still finds its station. Locations without a table are skipped, and a null
        /// table returns null straight away.
        /// </summary>
        public Station GetStationFromTable(Table table)
        {
            if(table != null)
            {
                foreach(StationSetup stationSetup in this.StationSetups.Values)
                {
                    foreach(StationLocation location in stationSetup.StationLocations.Values)
                    {
                        if ( location.Table != null && location.Table.OID_Long == table.OID_Long)
                            return location.Station;
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Compares names with the string == operator, which is ordinal and case-sensitive. The
        /// first matching station wins, and null is returned when none match.
        /// </summary>
        public Station GetStation(string strStationName)
        {
            foreach (StationInLine pStationInLine in this.StationSetups.Keys)
            {    
                if (strStationName == pStationInLine.Station.Name)
                {
                    return pStationInLine.Station;
                }
            }
		
            return null;
        }
        #endregion

        public void SynchronizeMTCMultipleTraysPerLevel(bool bActive)
        {
            try
            {
                using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
                {
                    int nFailCounter = 0;
                    while (nFailCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nFailCounter);
                            }
                            else
                            {
                                GetChannel().SynchronizeMTCMultipleTraysPerLevel_Long((long)this.OID_Long, bActive);
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nFailCounter, e, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e) // this handler is necessary because we want to avoid framework Exception types when communication fails
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nFailCounter, e, this.SessionInstance);
                        }
                    }
                    transactionScope.Commit();
                }
                // The business-rule reload runs only after the transaction has committed and the
                // call has completed without an escaping exception.
                OnSynchronizeMTCMultipleTraysPerLevelBusinessRuleCheck(bActive);
            }
            catch (Exception exception)
            {
                Logger.DoLog("Setup.SynchronizeMTCMultipleTraysPerLevel(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        private void OnSynchronizeMTCMultipleTraysPerLevelBusinessRuleCheck(bool bActive)
        {
            BusinessRuleReload();
        }

        public bool IsDeviceWithSpeciesAvailable(DeviceSpecies nDeviceSpecies)
        {
            try
            {
                // A query that still runs inside a transaction and is followed by a reload, like
                // the mutating methods in this region.
                bool returnValue = false;
                using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
                {
                    int nFailCounter = 0;
                    while (nFailCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nFailCounter);
                            }
                            else
                            {
                                // The species enum is sent as its integer value.
                                returnValue = GetChannel().IsDeviceWithSpeciesAvailable_Int_Long((long)this.OID_Long, (int)nDeviceSpecies);
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nFailCounter, e, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e) // this handler is necessary because we want to avoid framework Exception types when communication fails
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nFailCounter, e, this.SessionInstance);
                        }
                    }
                    transactionScope.Commit();
                }
                returnValue = OnIsDeviceWithSpeciesAvailable_IntBusinessRuleCheck(returnValue, nDeviceSpecies);
                return returnValue;
            }
            catch (Exception exception)
            {
                Logger.DoLog("Setup.IsDeviceWithSpeciesAvailable_Int(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        private bool OnIsDeviceWithSpeciesAvailable_IntBusinessRuleCheck(bool proxyReturn,DeviceSpecies nDeviceSpecies)
        {
            BusinessRuleReload();
            return proxyReturn; 
        }
        
	#endregion
	#endregion
        
        #endregion
        #region Constructors...

        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Setup(ProxyArch.Session session) if you are connecting to more than one adapter.")] 
        public Setup()
        {
            // The obsolete constructors do not pass a session to the base class, so
            // SessionInstance here is whatever the base class's parameterless construction
            // provides. They then create a new setup on the server and load its data.
            using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
            {
                int nFailCounter = 0;
                while (nFailCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nFailCounter);
                        }
                        else
                        {
                            // Without a folder argument, the new setup is created in the session's
                            // temporary folder for setups.
                            Int64 nFolderId = SessionInstance.GetTempFolder(ObjectServerType.Setup).OID_Long; //get a temp folder

                            // The service creates the object and returns its data contract.
                            // LoadData turns that contract into this proxy's state and registers
                            // the proxy in the session cache.
                            LoadData(GetChannel().CreateFromFolder_Long(nFolderId));
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        
                    }
                    catch (CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nFailCounter, e, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e) // this handler is necessary because we want to avoid framework Exception types when communication fails
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nFailCounter, e, this.SessionInstance);
                    }
                    catch (Exception exception)
                    {
                        Logger.DoLog("Setup(): Got exception!", Logger.LogLevel.Error, exception);
                        throw;
                    }
                }
                transactionScope.Commit();
            }
            
        }
        
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use SetupProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")] 
        public Setup(Folder folder)
        {
            using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
            {
                int nFailCounter = 0;
                while (nFailCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nFailCounter);
                        }
                        else
                        {
                            // A null folder fails on OID_Long with NullReferenceException, which
                            // the generic catch logs and rethrows.
                            LoadData(GetChannel().CreateFromFolder_Long((Int64)folder.OID_Long));
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        
                    }
                    catch (CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nFailCounter, e, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e) // this handler is necessary because we want to avoid framework Exception types when communication fails
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nFailCounter, e, this.SessionInstance);
                    }
                    catch (Exception exception)
                    {
                        Logger.DoLog("Setup(ProxyBiz.Folder folder): Got exception!", Logger.LogLevel.Error, exception);
                        throw;
                    }
                }
                transactionScope.Commit();
            }
        }
        
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Setup(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")] 
        public Setup(string strName,string strUserText)
        {
            using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
            {
                int nFailCounter = 0;
                while (nFailCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nFailCounter);
                        }
                        else
                        {
                            Int64 nFolderId = SessionInstance.GetTempFolder(ObjectServerType.Setup).OID_Long; //get a temp folder

                            // Creates the setup with the given name and user text in the temporary
                            // folder.
                            LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(nFolderId,strName,strUserText));
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        
                    }
                    catch (CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nFailCounter, e, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e) // this handler is necessary because we want to avoid framework Exception types when communication fails
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nFailCounter, e, this.SessionInstance);
                    }
                    catch (Exception exception)
                    {
                        Logger.DoLog("Setup(string strName,string strUserText): Got exception!", Logger.LogLevel.Error, exception);
                        throw;
                    }
                }
                transactionScope.Commit();
            }
        }
        
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Setup(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")] 
        public Setup(Folder folder,string strName,string strUserText)
        {
            using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
            {
                int nFailCounter = 0;
                while (nFailCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nFailCounter);
                        }
                        else
                        {
                            LoadData(GetChannel().CreateFromFolderWithNameUserText_Long((Int64)folder.OID_Long,strName,strUserText));
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        
                    }
                    catch (CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nFailCounter, e, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e) // this handler is necessary because we want to avoid framework Exception types when communication fails
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nFailCounter, e, this.SessionInstance);
                    }
                    catch (Exception exception)
                    {
                        Logger.DoLog("Setup(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", Logger.LogLevel.Error, exception);
                        throw;
                    }
                }
                transactionScope.Commit();
            }
        }
        
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Setup(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")] 
        public Setup(Folder folder,string strName)
        {
            using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
            {
                int nFailCounter = 0;
                while (nFailCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nFailCounter);
                        }
                        else
                        {
                            // Creates the setup in the given folder with a name only, without user
                            // text.
                            LoadData(GetChannel().CreateFromFolderWithName_Long((Int64)folder.OID_Long,strName));
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        
                    }
                    catch (CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nFailCounter, e, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e) // this handler is necessary because we want to avoid framework Exception types when communication fails
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nFailCounter, e, this.SessionInstance);
                    }
                    catch (Exception exception)
                    {
                        Logger.DoLog("Setup(ProxyBiz.Folder folder,string strName): Got exception!", Logger.LogLevel.Error, exception);
                        throw;
                    }
                }
                transactionScope.Commit();
            }
        }
        
        /// <summary>
        /// Preferred constructor: the session is handed to the base class before SessionInstance is
        /// used below, so the retry loop and the channel both use this session.
        /// </summary>
        public Setup(Session session) : base(session)
        {
            using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
            {
                int nFailCounter = 0;
                while (nFailCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nFailCounter);
                        }
                        else
                        {
                            Int64 nFolderId = SessionInstance.GetTempFolder(ObjectServerType.Setup).OID_Long; //get a temp folder

                            LoadData(GetChannel().CreateFromFolder_Long(nFolderId));
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        
                    }
                    catch (CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nFailCounter, e, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e) // this handler is necessary because we want to avoid framework Exception types when communication fails
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nFailCounter, e, this.SessionInstance);
                    }
                    catch (Exception exception)
                    {
                        Logger.DoLog("Setup(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exception);
                        throw;
                    }
                }
                transactionScope.Commit();
            }
            
        }
        
        
        public Setup(Folder folder, Session session) : base(session)
        {
            using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
            {
                int nFailCounter = 0;
                while (nFailCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nFailCounter);
                        }
                        else
                        {
                            // The folder's OID decides where the server creates the setup; the
                            // folder must not be null.
                            LoadData(GetChannel().CreateFromFolder_Long((Int64)folder.OID_Long));
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        
                    }
                    catch (CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nFailCounter, e, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e) // this handler is necessary because we want to avoid framework Exception types when communication fails
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nFailCounter, e, this.SessionInstance);
                    }
                    catch (Exception exception)
                    {
                        Logger.DoLog("Setup(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exception);
                        throw;
                    }
                }
                transactionScope.Commit();
            }
            
        }
        
        
        /// <summary>
        /// Session-aware version of the name-and-user-text constructor, again using the temporary
        /// folder.
        /// </summary>
        public Setup(string strName,string strUserText, Session session) : base(session)
        {
            using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
            {
                int nFailCounter = 0;
                while (nFailCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nFailCounter);
                        }
                        else
                        {
                            Int64 nFolderId = SessionInstance.GetTempFolder(ObjectServerType.Setup).OID_Long; //get a temp folder

                            LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(nFolderId,strName,strUserText));
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        
                    }
                    catch (CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nFailCounter, e, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e) // this handler is necessary because we want to avoid framework Exception types when communication fails
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nFailCounter, e, this.SessionInstance);
                    }
                    catch (Exception exception)
                    {
                        Logger.DoLog("Setup(string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exception);
                        throw;
                    }
                }
                transactionScope.Commit();
            }
        }
        
        
        public Setup(Folder folder, string strName,string strUserText, Session session) : base(session)
        {
            using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
            {
                int nFailCounter = 0;
                while (nFailCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nFailCounter);
                        }
                        else
                        {
                            LoadData(GetChannel().CreateFromFolderWithNameUserText_Long((Int64)folder.OID_Long,strName,strUserText));
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        
                    }
                    catch (CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nFailCounter, e, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e) // this handler is necessary because we want to avoid framework Exception types when communication fails
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nFailCounter, e, this.SessionInstance);
                    }
                    catch (Exception exception)
                    {
                        Logger.DoLog("Setup(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exception);
                        throw;
                    }
                }
                transactionScope.Commit();
            }
            
        }
        
        
        public Setup(Folder folder, string strName, Session session) : base(session)
        {
            using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
            {
                int nFailCounter = 0;
                while (nFailCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nFailCounter);
                        }
                        else
                        {
                            LoadData(GetChannel().CreateFromFolderWithName_Long((Int64)folder.OID_Long,strName));
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        
                    }
                    catch (CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nFailCounter, e, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e) // this handler is necessary because we want to avoid framework Exception types when communication fails
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nFailCounter, e, this.SessionInstance);
                    }
                    catch (Exception exception)
                    {
                        Logger.DoLog("Setup(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exception);
                        throw;
                    }
                }
                transactionScope.Commit();
            }
            
        }
        
        
        internal Setup(Int64 nOid, Session session) : base(session)
        {
            // Loads an existing setup by OID through the retry loop in Load(Int64); nothing is
            // created on the server.
            Load(nOid);
        }
        
        
        internal Setup(string strPath, Session session) : base(session)
        {
            // Loads an existing setup by path through Load(string).
            Load(strPath);
        }
        
        
        //This constructor is used to create the object from a data object
        internal Setup(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Setup data, Session session) : base(session)
        {
            // Builds the proxy directly from a data contract, without any remote call.
            LoadData(data);
        }
        
        // defined in the Interface "IObject"
        internal Setup(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, Session session) : base(session)
        {
            // The cast throws InvalidCastException when the data is not a Setup contract.
            LoadData((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Setup)data);
        }
        
        
        #endregion
        #region private methods...

        /// <summary>
        /// Fetches the setup by OID and loads it, outside a transaction scope since nothing is
        /// written.
        /// </summary>
        private void Load(Int64 nOid)
        {
            int nFailCounter = 0;
            while (nFailCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                    {
                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nFailCounter);
                    }
                    else
                    {
                        // The returned object is cast to the Setup contract before loading.
                        // LoadData runs inside the same try, so its exceptions follow the same
                        // catch paths.
                        LoadData((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Setup)GetChannel().LoadNi_Long(nOid));
                        this.SessionInstance.IsServiceAlive = true;                        
                        break;
                    }
                    
                }
                catch (CommunicationException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nFailCounter, e, this.SessionInstance);
                }
                catch (System.Net.Sockets.SocketException e) // this handler is necessary because we want to avoid framework Exception types when communication fails
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nFailCounter, e, this.SessionInstance);
                }
                catch (Exception exception)
                {
                    Logger.DoLog("Setup.Load(int nOid): Got exception!", Logger.LogLevel.Error, exception);
                    throw;
                }
            }
        }
        
        
        private void Load(string strPath)
        {
            int nFailCounter = 0;
            while (nFailCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                    {
                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nFailCounter);
                    }
                    else
                    {
                        // The path variant uses the same loop and differs only in the channel
                        // method it calls.
                        LoadData((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Setup)GetChannel().LoadNi(strPath));
                        this.SessionInstance.IsServiceAlive = true;                        
                        break;
                    }
                    
                }
                catch (CommunicationException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nFailCounter, e, this.SessionInstance);
                }
                catch (System.Net.Sockets.SocketException e) // this handler is necessary because we want to avoid framework Exception types when communication fails
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nFailCounter, e, this.SessionInstance);
                }
                catch (Exception exception)
                {
                    Logger.DoLog("Setup.Load(string strPath): Got exception!", Logger.LogLevel.Error, exception);
                    throw;
                }
            }
        }
        
        
        /// <summary>
        /// Called with a base-typed contract. Data of another type, or null, is ignored rather than
        /// loaded.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Setup objectData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Setup;
			
            if (objectData != null)
            {
                LoadData(objectData);
            }
        }

        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Setup data)
        {
            // The lock on LockObject serialises loads of this instance, so two concurrent LoadData
            // calls cannot interleave their field updates.
            lock (this.LockObject)
            {
                Logger.DoLog("Loading Setup with OID: {0}",data.OID_Long);	
                // A resource object is loaded only once; later calls return at once and keep the
                // existing state.
                if (this.IsLoaded && this.IsResourceObject)
                {
                    return;
                }
                // IsLoaded stays false until the end, so an exception part-way through leaves the
                // object marked as not loaded.
                this.IsLoaded = false;
                // A negative OID that the session has mapped is replaced with the mapped OID, and
                // the data contract itself is modified. A negative OID without a mapping is kept
                // as it is.
                if (data.OID_Long < 0)
                {
                    if(SessionInstance.MapOids.ContainsKey(data.OID_Long))
                    {
                        data.OID_Long = SessionInstance.MapOids[data.OID_Long];  
                    }
                }
                // The OID is set before base.LoadData and before the cache entry is added, so the
                // cache key on the following lines uses the final OID.
                this.SetOid(data.OID_Long);          
                base.LoadData(data);    
                
                this.SessionInstance.ObjectCache.AddNamedObject(this.OID_Long, this);
			
                #region LoadData proper members...
                
                // The primitive settings are overwritten directly, without rollback records, so a
                // load replaces any local value.
                this._fieldFixAllNozzles = (bool)data.FixAllNozzles;
                this._fieldWhisperPCBBarcodes = (bool)data.WhisperPCBBarcodes;
                // Enums arrive as integers and are cast without range checks.
                this._fieldWhisperDownTheLineModeBarcodes = (WhisperDownTheLineModeBarcodes)data.WhisperDownTheLineModeBarcodes_Int;
                this._fieldExternalVirtualInkspotHandling = (bool)data.ExternalVirtualInkspotHandling;
                this._fieldReuseConcept = (SetupReuseConcept)data.ReuseConcept_Int;
                this._fieldWhisperDownTheLineMode = (WhisperDownTheLineMode)data.WhisperDownTheLineMode_Int;
                #endregion      
                #region LoadData Object References...
				
                // Only the line's OID is taken. The cached Line is dropped on the next line, so
                // the Line getter resolves it again from this OID.
                this._fieldLineId.SetOID(data.Line_Long, this.SessionInstance);
                this._fieldLine = null;
                #endregion
                #region LoadCollections...
               
                // On the first load the proxy is created and filled. Later loads take the else
                // branch and merge into the existing proxy, so references that callers already
                // hold remain the same objects.
                if (_fieldStationSetups == null)
                {
                    // The single true in this list is passed to the proxy constructor; the
                    // comments collection below passes false in the same place.
                    List<bool> nonLazyLoad = new List<bool> { true };
                    // Resource objects get a proxy without an association id and without this
                    // class's change handlers.
                    if (this.IsResourceObject)
                        _fieldStationSetups = new DictionaryProxy<StationInLine, StationSetup>(SessionInstance,this, false, nonLazyLoad);
                    else
					{
                        _fieldStationSetups = new DictionaryProxy<StationInLine, StationSetup>(SessionInstance,this, AssociationId.Setup_m_spStationSetups, false, nonLazyLoad);
                        _fieldStationSetups.DictionaryAdding+=new DictionaryChangeEvent(OnStationSetupsAdding);
                        _fieldStationSetups.DictionaryRemoving+=new DictionaryChangeEvent(OnStationSetupsRemoving);
                        _fieldStationSetups.DictionaryClearing+=new DictionaryChangeEvent(OnStationSetupsClearing);
					}

                    if (data.StationSetups != null)
                    {
                        foreach (KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationInLine, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationSetup> entry in data.StationSetups)
                        {
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationInLine tempPropertyInstance = entry.Key;
                            // Keys become StationInLine references built with this.Line. Because
                            // _fieldLine was reset above, this call goes through the Line getter
                            // and resolves the line from the coupler just set.
                            StationInLine key = ObjectInstanceHelper.GetOrCreateNonserverReference<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationInLine, StationInLine>(this.SessionInstance, tempPropertyInstance, _fieldStationSetups,this.Line);

                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationSetup tempPropertyInstance2 = entry.Value;
                            // Values are created as non-server objects owned by this collection
                            // under the station-setups association.
                            StationSetup value = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationSetup, StationSetup>(this.SessionInstance, tempPropertyInstance2, _fieldStationSetups, AssociationId.Setup_m_spStationSetups, false);

  			                // AddInternal bypasses the Adding event. Its handler throws
  			                // NotSupportedException, so a normal add would make every load fail.
  			                _fieldStationSetups.AddInternal(key, value); 
                        }
                    }
                }
                else
                {
                    // Merge: the keys to remove are computed from the current proxy and the
                    // incoming data before any additions.
                    if (data.StationSetups!= null)
                    {
                        // get a list of all objects which have to be removed        
                        List<StationInLine> toBeDeletedReferences = CollectionHelper.GetItemsToBeRemoved(ref _fieldStationSetups, data.StationSetups);
                        // Sync them with the data

                        foreach (KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationInLine, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationSetup> entry in data.StationSetups)
                        {
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationInLine tempPropertyInstance = entry.Key;
                            StationInLine key = ObjectInstanceHelper.GetOrCreateNonserverReference<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationInLine, StationInLine>(this.SessionInstance, tempPropertyInstance, _fieldStationSetups,this.Line);

                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationSetup tempPropertyInstance2 = entry.Value;
                            StationSetup value = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationSetup, StationSetup>(this.SessionInstance, tempPropertyInstance2, _fieldStationSetups, AssociationId.Setup_m_spStationSetups, false);

                            // Only keys not yet present are added. An existing key keeps its
                            // current value object.
                            if (!_fieldStationSetups.ContainsKey(key))
                            {
                                _fieldStationSetups.AddInternal(key, value);  
                            }
                        }
                        // remove the previously identified objects.
                        foreach (StationInLine key in toBeDeletedReferences)
                        {
                            // Removals run after the additions, using the list computed earlier.
                            _fieldStationSetups.RemoveInternal(key); 
                        }
                       
                    }
                    else
                    {
                        // A contract without station setups empties the local collection.
                        _fieldStationSetups.ClearInternal(); 
                    }
                }
		        if (_fieldComments == null)
                {
                    // Passes false where the station setups passed true.
                    List<bool> nonLazyLoad = new List<bool> { false };
                    if (this.IsResourceObject)
                        _fieldComments = new DictionaryProxy<int, string>(SessionInstance,this, false, nonLazyLoad);
                    else
					{
                        _fieldComments = new DictionaryProxy<int, string>(SessionInstance,this, AssociationId.Setup_m_spComments, false, nonLazyLoad);
                        _fieldComments.DictionaryAdding+=new DictionaryChangeEvent(OnCommentsAdding);
                        _fieldComments.DictionaryRemoving+=new DictionaryChangeEvent(OnCommentsRemoving);
                        _fieldComments.DictionaryClearing+=new DictionaryChangeEvent(OnCommentsClearing);
					}

                    if (data.Comments_CR_Long!= null)
                    {
                        foreach (KeyValuePair<int, KeyValuePair<Int64,string>> entry in data.Comments_CR_Long)
                        {
                            int index = entry.Key;
		                    string obj = (string)entry.Value.Value;
		                    Int64 recordId = (Int64)entry.Value.Key;

		  			        // Each comment is stored with its server record id, which the merge
		  			        // below compares.
		  			        _fieldComments.AddInternal(index, obj, recordId); 
                        }
                    }
                }
                else
                {
                    if (data.Comments_CR_Long!= null)
                    {
                        // get a list of all objects which have to be removed       
                        List<int> toBeDeletedIndexes;
                        // The indexes to remove are computed before the merge loop changes the
                        // collection.
                        toBeDeletedIndexes = CollectionHelper.GetItemsToBeRemovedSimple(ref _fieldComments,data.Comments_CR_Long);
                        // Sync them with the data
                        foreach (KeyValuePair<int, KeyValuePair<Int64,string>> entry in data.Comments_CR_Long)
                        {
                            int index = entry.Key;
		                    string obj = (string)entry.Value.Value;
		                    Int64 recordId = (Int64)entry.Value.Key;

		  			        // An entry is left alone when its index already holds the same record
		  			        // id; otherwise it is rewritten. For example, a local index 2 with
		  			        // record 40 and an incoming index 2 with record 41: the old entry is
		  			        // removed and the new text is added with record 41.
		  			        if (!_fieldComments.ContainsCollectionRecord(index, recordId))
		  			        {
		  			            if (_fieldComments.ContainsKey(index))
		  			            {
		  			                _fieldComments.RemoveInternal(index);
		  			                // Taking the index off the deletion list keeps the final loop
		  			                // from deleting the entry added just below.
		  			                toBeDeletedIndexes.Remove(index);
		  			            }
		  			            _fieldComments.AddInternal(index, obj, recordId);  
		  			        }
                        }
                        // remove the previously identified objects.
                        foreach (int key in toBeDeletedIndexes)
                        {
                            _fieldComments.RemoveInternal(key); 
                        }
                       
                    }
                    else
                    {
                        _fieldComments.ClearInternal(); 
                    }
                }
		        if (_fieldExternalLinks == null)
                {
                    // Resource objects again get a list proxy without an association id and
                    // without change handlers.
                    if (this.IsResourceObject)
                        _fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance,this, false, false);
                    else
					{
                        _fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance,this, AssociationId.Setup_m_spExternalLinks, false, false);
                        _fieldExternalLinks.ListAdding+=new ListChangeEvent(OnExternalLinksAdding);
                        _fieldExternalLinks.ListRemoving+=new ListChangeEvent(OnExternalLinksRemoving);
                        _fieldExternalLinks.ListClearing+=new ListChangeEvent(OnExternalLinksClearing);
                        _fieldExternalLinks.ListSwapping+=new ListChangeEvent(OnExternalLinksSwapping);
                        _fieldExternalLinks.ListMoving+=new ListChangeEvent(OnExternalLinksMoving);
					}

                    if (data.ExternalLinks != null)
                    {
                        foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink item in data.ExternalLinks)
                        {
                            ExternalLink tempPropertyInstance = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(this.SessionInstance, item, _fieldExternalLinks, AssociationId.Setup_m_spExternalLinks, false);

		    			    _fieldExternalLinks.AddInternal(tempPropertyInstance); 
                        }
                    }
                }
                else
                {
                    if (data.ExternalLinks!= null)
                    {
                        // get a list of all objects which have to be changed
                        Dictionary<Int64,ExternalLink> updatingCollection = CollectionHelper.GetNewIndexesAndObjects(_fieldExternalLinks, data.ExternalLinks);
                        // Sync them with the data
                        List<ExternalLink> newCollection = new List<ExternalLink>(data.ExternalLinks.Count);
                        // count is the position in the incoming list and is used as the key into
                        // updatingCollection. Positions found there reuse the existing
                        // ExternalLink and reload it; other positions get an object from the
                        // helper.
                        int count = 0;
                        foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink item in data.ExternalLinks)
                        {
                            ExternalLink tempPropertyInstance = null;
                            if (updatingCollection.ContainsKey(count))
                            {
                                tempPropertyInstance = updatingCollection[count];
                                tempPropertyInstance.LoadData(item);
                            }
                            else
                            {
                                tempPropertyInstance = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(this.SessionInstance, item, _fieldExternalLinks, AssociationId.Setup_m_spExternalLinks, false);
                            }
                            newCollection.Add(tempPropertyInstance);
                            count++;
                        }
                        // SyncInternal replaces the list's content with newCollection, in the
                        // incoming order.
                        _fieldExternalLinks.SyncInternal(newCollection);
                       
                    }
                    else
                    {
                        _fieldExternalLinks.ClearInternal(); 
                    }
                }
                #endregion

                // Runs after the collections are built. OnLoadDataComplete then receives the full
                // data before IsLoaded is set to true.
                UpdateObjectType(ObjectType.Setup);
                    
                OnLoadDataComplete(data);
                this.IsLoaded = true;
            }
        }
        
        internal override void ReloadInitialize()
        {
            try
            {
                // Unlike Reload, there is no retry loop and no liveness check: a communication
                // failure is logged and rethrown straight away.
                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Setup dataContract = ((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Setup)GetChannel().LoadNi_Long(this.OID_Long));
                this.LoadData(dataContract);
                this.SessionInstance.IsServiceAlive = true;
            }
            catch (Exception exception)
            {
                Logger.DoLog("Setup.ReloadInitialize(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }
		
        /// <summary>
        /// Fetches the current data by this object's OID and merges it through LoadData, so
        /// existing collection proxies stay the same objects.
        /// </summary>
        public override void Reload()
        {
            int nFailCounter = 0;
            while (nFailCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                    {
                             ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nFailCounter);
                    }
                    else
                    {
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Setup dataContract = ((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Setup)GetChannel().LoadNi_Long(this.OID_Long));
                        LoadData(dataContract);
                        this.SessionInstance.IsServiceAlive = true;                        
                        break;
                    }
                    
                }
                catch (CommunicationException e )
                {
                     ReliableChannelHelper.HandleCommunicationError(ref nFailCounter, e,this.SessionInstance);
                }
                catch (System.Net.Sockets.SocketException e) // this handler is necessary because we want to avoid framework Exception types when communication fails
                {
                     ReliableChannelHelper.HandleCommunicationError(ref nFailCounter, e,this.SessionInstance);
                }
                catch (Exception exception)
                {
                    Logger.DoLog("Setup.Reload(): Got exception!", Logger.LogLevel.Error, exception);
                    throw;
                }
            }
        }

//Define CRUD operations and handle changes to internal collections through CRUD operations:

        private static Int64 OnStationSetupsAdding(object sender, DictionaryChangeArgs args)
        {
            // Station setups cannot be edited on the client. Any add through the non-resource
            // proxy throws, and the message points to AssignLine.
            throw new System.NotSupportedException("Modification of this collection is not supported. Please call Setup.AssignLine to modify this collections implicitly.");
        }

        private static Int64 OnStationSetupsRemoving(object sender, DictionaryChangeArgs args)
        {
            throw new System.NotSupportedException("Modification of this collection is not supported. Please call Setup.AssignLine to modify this collections implicitly.");        
        }

        private static Int64 OnStationSetupsClearing(object sender, DictionaryChangeArgs args)
        {
            throw new System.NotSupportedException("Modification of this collection is not supported. Please call Setup.AssignLine to modify this collections implicitly.");        
        }

        private Int64 OnCommentsAdding(object sender, DictionaryChangeArgs args)
        {
            Int64 recordId = -1;		
            
            using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
            {
                // The record id returned by the service becomes the handler's result; it is the
                // same kind of id that LoadData compares for each comment index.
                recordId = GetChannel().CommentsAdd2_Long((Int64)this.OID_Long, (int)args.Key,(string)args.Value);
                transactionScope.Commit();
            }
            
            return recordId;
        }

        private Int64 OnCommentsRemoving(object sender, DictionaryChangeArgs args)
        {
            // The remove and clear handlers return -1, having no record id to report.
            Int64 recordId = -1;		
            
            using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
            {            
                GetChannel().CommentsRemove_Long((Int64)this.OID_Long, (int)args.Key);
                transactionScope.Commit();
            }
            
            return recordId;
        }

        private Int64 OnCommentsClearing(object sender, DictionaryChangeArgs args)
        {
            Int64 recordId = -1;		
            
            using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
            {
                GetChannel().CommentsClear_Long((Int64)this.OID_Long);
                transactionScope.Commit();
            }
            
            return recordId;
        }

        private Int64 OnExternalLinksAdding(object sender, ListChangeArgs args)
        {
            Int64 recordId = -1;		
            
            using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
            {
                // Runs the session check on the item before its OID is sent.
                ValidateObjectSessionInstances(args.Item);
                GetChannel().ExternalLinksAdd_Long((Int64)this.OID_Long, ((ExternalLink)args.Item).OID_Long);
                transactionScope.Commit();
            }
            
            return recordId;
        }

        private Int64 OnExternalLinksRemoving(object sender, ListChangeArgs args)
        {
            Int64 recordId = -1;		
            
            using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
            {            
                // The index comes from IndexOf on the current list, so it is the item's position
                // at the moment the handler runs.
                GetChannel().ExternalLinksRemove_Long((Int64)this.OID_Long, (int)ExternalLinks.IndexOf((ExternalLink)args.Item));
                transactionScope.Commit();
            }
            
            return recordId;
        }

        private Int64 OnExternalLinksClearing(object sender, ListChangeArgs args)
        {
            Int64 recordId = -1;		
            
            using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
            {
                GetChannel().ExternalLinksClear_Long((Int64)this.OID_Long);
                transactionScope.Commit();
            }
            
            return recordId;
        }

        private Int64 OnExternalLinksSwapping(object sender, ListChangeArgs args)
        {
            Int64 recordId = -1;		
            
            using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
            {
                // Value1 and Value2 from the event arguments are cast to int and sent as the two
                // positions.
                GetChannel().ExternalLinksSwap_Long((Int64)this.OID_Long,(int)args.Value1,(int)args.Value2);
                transactionScope.Commit();
            }
            
            return recordId;
        }

        private Int64 OnExternalLinksMoving(object sender, ListChangeArgs args)
        {
            Int64 recordId = -1;		
            
            using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
            {
                // Move sends the same pair of positions as swap, to the move operation.
                GetChannel().ExternalLinksMove_Long((Int64)this.OID_Long,(int)args.Value1,(int)args.Value2);
                transactionScope.Commit();
            }
            
            return recordId;
        }

        #endregion
        
        #region Child Object Methods

        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // After deserialization, the object is bound to the session set aside for
            // deserialization.
            this.SetSessionInstance(Session.InitializingSessionForDeserialization);
            // Only resource objects are registered in that session's static cache, and only when a
            // session is present.
            if (this._session !=null && IsResourceObject)
            {
                this._session.ObjectCache.AddStaticObject(this.OID_Long, this);    
            }
            // Parent links are restored after the session is set.
            this.SetParentsAfterDeserialization();
        }
        #endregion
        
        #region IObject
                
        [Obsolete("Please use the new overloaded method which uses OID of type long.")] 
        public override IObject FindObject(int nOid)
        {
            // Widens the int OID and forwards it to the long overload.
            return FindObject((Int64)nOid);
        }
        
        public override IObject FindObject(Int64 nOid)
        {
            IObject returnObject = null;
            
            // The start message is built only when debug logging is on. The result message in the
            // finally block is logged either way.
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting {1}:FindObject({0})", nOid, this.ToString());

            try
            {
                returnObject = this.InternalFindObject(nOid);
            }
            catch (Exception exception)
            {
                Logger.DoLog("Setup.FindObject(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                if (returnObject != null)
                {
                    Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, returnObject.GetType().Name, ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, ToString());                    
                }
            }
            return returnObject;
        }
        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")] 
        public override IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((Int64)nOid);
        }
        
        public override IObject FindObjectDeep(Int64 nOid)
        {
            IObject returnObject = null;
            
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, this.ToString());

            try
            {
                returnObject = this.InternalFindObjectDeep(nOid);
            }
            catch (Exception exception)
            {
                Logger.DoLog("Setup.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                if (returnObject != null)
                {
                    Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, returnObject.GetType().Name, ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, ToString());
                }
            }
            return returnObject;
        }

        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // Rejects a null dictionary before logging, since the finally block reads its Count.
            if (dictServerObjects == null)
                throw new System.ArgumentNullException("dictServerObjects");
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.ToString());                  

            try
            { 

                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception exception)
            {
                Logger.DoLog("Setup.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.ToString(), dictServerObjects.Count);      
            }
        }

        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            if (childObjects == null)
                throw new System.ArgumentNullException("childObjects");
            try
            { 
                // Wraps the internal traversal only to log and rethrow failures.
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception exception)
            {
                Logger.DoLog("Setup.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }
        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")] 
        public override IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((Int64)nServerObjectId);
        }
        
        public override IObject FindServerObject(Int64 nServerObjectId)
        {
            IObject returnObject = null;
            
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, this.ToString());

            try
            {
                returnObject = this.InternalFindServerObject(nServerObjectId);
            }
            catch (Exception exception)
            {
                Logger.DoLog("Setup.FindServerObject(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                if (returnObject != null)
                {
                    Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, returnObject.GetType().Name, ToString());                    
                }
                else
                {
                    Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, ToString());                    
                }
            }
            return returnObject;
        }
        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")] 
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((Int64)nOid);
        }
        
        public override bool IsReferencedInHierarchy(Int64 nOid)
        {
            bool hasReferences = false;
            
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, this.ToString());
            
            try
            {
                hasReferences = this.InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception exception)
            {
                Logger.DoLog("Setup.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, hasReferences, this.ToString());
            }
            return hasReferences;
        }
        
        #endregion
        #region IProxy

        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ISetup GetChannel()
        {
            // The channel is looked up on every call by contract name and session, so each proxy
            // uses the channel of its own session.
            return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ISetup>("ISetup", SessionInstance);
		}
        
        object IProxy.GetProxy()
        {
            return GetChannel();
        }
        #endregion
        #region Notifications
        
        internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            // Routes a create notification to the collection whose association id matches;
            // unmatched ids go to the custom hook.
            switch ((AssociationId)notificationCreate.AID_Int)
            {
                case AssociationId.Setup_m_spStationSetups:		
                   _fieldStationSetups.ProcessCreateNotification(notificationCreate);
                   break;
                case AssociationId.Setup_m_spComments:		
                   _fieldComments.ProcessCreateNotification(notificationCreate);
                   break;
                case AssociationId.Setup_m_spExternalLinks:		
                   _fieldExternalLinks.ProcessCreateNotification(notificationCreate);
                   break;
                default:
                   OnCustomProcessCreateNotification(notificationCreate);
                   break;
            }
            
        }
        
		
        internal override bool ProcessDeleteSubObjectNotification(Int64 nDeleteSubObjectOid)
        {
            // Asks each collection in turn whether the deleted sub-object was its own. The first
            // one that handles it ends the search, and the custom hook is asked only when none
            // did.
            if (_fieldStationSetups.ProcessDeleteSubObjectNotification((Int64)nDeleteSubObjectOid))
            {
                return true;
            }
            if (_fieldComments.ProcessDeleteSubObjectNotification((Int64)nDeleteSubObjectOid))
            {
                return true;
            }
            if (_fieldExternalLinks.ProcessDeleteSubObjectNotification((Int64)nDeleteSubObjectOid))
            {
                return true;
            }
               
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }
        
		
        internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
            {               
                // Each packet's version is passed with the property id and the new value to the
                // update helpers.
                int version = packet.Version;
                switch ((PropertyId)packet.PropertyId_Int)
                {
					            case PropertyId.Setup_LineRef:
                      // A line change goes through the reference helper, which receives both the
                      // cached Line and the coupler, with the new value as an Int64 OID.
                      SetVersionAndUpdateReference(PropertyId.Setup_LineRef, version, ref this._fieldLine, this._fieldLineId, (Int64)packet.NewValue);
                      break;
                   case PropertyId.Setup_FixAllNozzles:
                      SetVersionAndUpdate(PropertyId.Setup_FixAllNozzles, version, ref this._fieldFixAllNozzles, (bool)packet.NewValue);
                      break;
                   case PropertyId.Setup_WhisperPCBBarcodes:
                      SetVersionAndUpdate(PropertyId.Setup_WhisperPCBBarcodes, version, ref this._fieldWhisperPCBBarcodes, (bool)packet.NewValue);
                      break;
                   case PropertyId.Setup_WhisperDownTheLineModeBarcodes:
                      SetVersionAndUpdate(PropertyId.Setup_WhisperDownTheLineModeBarcodes, version, ref this._fieldWhisperDownTheLineModeBarcodes, (WhisperDownTheLineModeBarcodes)packet.NewValue);
                      break;
                   case PropertyId.Setup_ExternalVirtualInkspotHandling:
                      SetVersionAndUpdate(PropertyId.Setup_ExternalVirtualInkspotHandling, version, ref this._fieldExternalVirtualInkspotHandling, (bool)packet.NewValue);
                      break;
                   case PropertyId.Setup_ReuseConcept:
                      SetVersionAndUpdate(PropertyId.Setup_ReuseConcept, version, ref this._fieldReuseConcept, (SetupReuseConcept)packet.NewValue);
                      break;
                   case PropertyId.Setup_WhisperDownTheLineMode:
                      SetVersionAndUpdate(PropertyId.Setup_WhisperDownTheLineMode, version, ref this._fieldWhisperDownTheLineMode, (WhisperDownTheLineMode)packet.NewValue);
                      break;
                    
                    default:
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }
        #endregion
        #region Undo Support...
        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first property entry of the operation is handled.
            UndoProperty propUndo = operation[0];
			PropertyId propID = propUndo.Id;
			Object orig = propUndo.Value;
            switch (propID)
            {
				    // Each case swaps values: the current value is saved, the field takes the
				    // recorded value, and the saved value becomes the new record. For example,
				    // with FixAllNozzles true and a recorded false, the field becomes false and
				    // the record holds true, so applying the same operation again restores true.
				    case PropertyId.Setup_FixAllNozzles:
					    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propID + "] Value ] [" + _fieldFixAllNozzles + "] Orig Value = [" + orig + "].", "Undo");
					    Object propDatafixAllNozzles = this._fieldFixAllNozzles;
                        this._fieldFixAllNozzles = (bool)orig;
					    orig = propDatafixAllNozzles;
                        break;
				    case PropertyId.Setup_WhisperPCBBarcodes:
					    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propID + "] Value ] [" + _fieldWhisperPCBBarcodes + "] Orig Value = [" + orig + "].", "Undo");
					    Object propDatawhisperPCBBarcodes = this._fieldWhisperPCBBarcodes;
                        this._fieldWhisperPCBBarcodes = (bool)orig;
					    orig = propDatawhisperPCBBarcodes;
                        break;
				    case PropertyId.Setup_WhisperDownTheLineModeBarcodes:
					    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propID + "] Value ] [" + _fieldWhisperDownTheLineModeBarcodes + "] Orig Value = [" + orig + "].", "Undo");
					    Object propDatawhisperDownTheLineModeBarcodes = this._fieldWhisperDownTheLineModeBarcodes;
                        this._fieldWhisperDownTheLineModeBarcodes = (WhisperDownTheLineModeBarcodes)orig;
					    orig = propDatawhisperDownTheLineModeBarcodes;
                        break;
				    case PropertyId.Setup_ExternalVirtualInkspotHandling:
					    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propID + "] Value ] [" + _fieldExternalVirtualInkspotHandling + "] Orig Value = [" + orig + "].", "Undo");
					    Object propDataexternalVirtualInkspotHandling = this._fieldExternalVirtualInkspotHandling;
                        this._fieldExternalVirtualInkspotHandling = (bool)orig;
					    orig = propDataexternalVirtualInkspotHandling;
                        break;
				    case PropertyId.Setup_ReuseConcept:
					    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propID + "] Value ] [" + _fieldReuseConcept + "] Orig Value = [" + orig + "].", "Undo");
					    Object propDatareuseConcept = this._fieldReuseConcept;
                        this._fieldReuseConcept = (SetupReuseConcept)orig;
					    orig = propDatareuseConcept;
                        break;
				    case PropertyId.Setup_WhisperDownTheLineMode:
					    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propID + "] Value ] [" + _fieldWhisperDownTheLineMode + "] Orig Value = [" + orig + "].", "Undo");
					    Object propDatawhisperDownTheLineMode = this._fieldWhisperDownTheLineMode;
                        this._fieldWhisperDownTheLineMode = (WhisperDownTheLineMode)orig;
					    orig = propDatawhisperDownTheLineMode;
                        break;
				
                    default:
                        orig = OnCustomUndo(propID, orig);
                        break;
            }
			// Writing the swapped value back is what lets a repeated call reverse the previous
			// one.
			propUndo.Value = orig;

        }
        #endregion

        #region...used by internal classes only...
        #region Internal Find/GetChild/Reference...

        [Obsolete("Please use the new overloaded method which uses OID of type long.")] 
        public override IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((Int64)nOid);
        }
        
        public override IObject InternalFindObject(Int64 nOid)
        {
            try
            {
                // Matches this object first, then delegates to the sub-object search.
                if (OID_Long == nOid)
                {
                    return this;
                }
                return InternalFindSubObject(nOid);
                
            }
            catch (Exception exception)
            {
                Logger.DoLog("Setup.InternalFindObject(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }
        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")] 
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((Int64)nOid);
        }
        
        public override IObject InternalFindObjectDeep(Int64 nOid)
        {
            try
            {
                IObject foundObject = null;

                if (OID_Long == nOid)
                {
                    return this;
                }
                // The deep search may create the Line proxy from its coupler. It checks this
                // object, then the line and its hierarchy, then station setups, comments and
                // external links, and finally the custom hook.
                if (_fieldLine == null && _fieldLineId.IsLoaded)
                    _fieldLine = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Line>(this.SessionInstance, _fieldLineId);
                if (_fieldLine != null)
                {
                    if (_fieldLine.OID_Long == nOid) { return _fieldLine; }

                    foundObject  =((InternalIObject)_fieldLine).InternalFindObjectDeep(nOid);

                    if (foundObject != null) { return foundObject; }
                }
                if (_fieldStationSetups != null)
                {
                    if (_fieldStationSetups.OID_Long == nOid) { return _fieldStationSetups;}
                    
                    foundObject = ((InternalIObject)_fieldStationSetups).InternalFindObjectDeep(nOid);
                    
                    if (foundObject != null) { return foundObject; }
                }
                if (_fieldComments != null)
                {
                    if (_fieldComments.OID_Long == nOid) { return _fieldComments;}
                    
                    foundObject = ((InternalIObject)_fieldComments).InternalFindObjectDeep(nOid);
                    
                    if (foundObject != null) { return foundObject; }
                }
                if (_fieldExternalLinks != null)
                {
                    if (_fieldExternalLinks.OID_Long == nOid) { return _fieldExternalLinks;}
                    
                    foundObject = ((InternalIObject)_fieldExternalLinks).InternalFindObjectDeep(nOid);
                    
                    if (foundObject != null) { return foundObject; }
                }
                
                foundObject = OnInternalFindObjectDeep(nOid);
                return foundObject;
                
            }
            catch (Exception exception)
            {
                Logger.DoLog("Setup.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")] 
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((Int64)nServerObjectId);
        }
        
        public override IObject InternalFindServerObject(Int64 nServerObjectId)
        {
            try
            {
                IObject foundObject = null;
                
                if (OID_Long == nServerObjectId)
                {
                    return this;
                }
                
               // Compares the coupler's OID without resolving it first; the Line proxy is created
               // only when it is the object being looked for.
               if (_fieldLineId.IsLoaded && _fieldLineId.OID == nServerObjectId)
                {
                    if(_fieldLine == null) 
                        _fieldLine = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Line>(this.SessionInstance, _fieldLineId);
                    Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldLine.ObjectType);
                    return _fieldLine;
                }
                
                
                if (_fieldStationSetups != null)
                {
                    foundObject = ((InternalIObject)_fieldStationSetups).InternalFindServerObject(nServerObjectId);
                    if (foundObject != null) { return foundObject; }
                }
                if (_fieldComments != null)
                {
                    foundObject = ((InternalIObject)_fieldComments).InternalFindServerObject(nServerObjectId);
                    if (foundObject != null) { return foundObject; }
                }
                if (_fieldExternalLinks != null)
                {
                    foundObject = ((InternalIObject)_fieldExternalLinks).InternalFindServerObject(nServerObjectId);
                    if (foundObject != null) { return foundObject; }
                }
                
                foundObject = this.OnInternalFindServerObject(nServerObjectId);
                return foundObject;
                
            }
            catch (Exception exception)
            {
                Logger.DoLog("Setup.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The level is raised first, so children are recorded one level below the caller.
                // Called with 0, the line is stored at level 1.
                nHierarchyLevel++;
	            // The line is resolved from its coupler only when unloaded objects are wanted.
	            if (!bOnlyIncludeLoaded && _fieldLine == null && _fieldLineId.IsLoaded)
                    _fieldLine = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Line>(this.SessionInstance, _fieldLineId);
	            if (_fieldLine != null && _fieldLine.IsServerObject)
                {
                    // A line already in the dictionary keeps the level recorded first, but its
                    // children are still visited.
                    if (!dictServerObjects.ContainsKey(_fieldLine))
                    {
                        dictServerObjects.Add(_fieldLine, nHierarchyLevel);
                    }
                    ((InternalIObject)_fieldLine).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                // Resource collections are skipped.
                if (_fieldStationSetups != null && !_fieldStationSetups.IsResourceObject)
                    ((InternalIObject)_fieldStationSetups).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                if (_fieldComments != null && !_fieldComments.IsResourceObject)
                    ((InternalIObject)_fieldComments).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                if (_fieldExternalLinks != null && !_fieldExternalLinks.IsResourceObject)
                    ((InternalIObject)_fieldExternalLinks).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);

                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception exception)
            {
                Logger.DoLog("Setup.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            
        }
        
		public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // Named-object collections are excluded, as well as resource ones.
                if (_fieldStationSetups != null && !_fieldStationSetups.IsResourceObject && !_fieldStationSetups.IsNamedObject)
                    ((InternalIObject)_fieldStationSetups).InternalGetChildSubObjects(childObjects);
                if (_fieldComments != null && !_fieldComments.IsResourceObject && !_fieldComments.IsNamedObject)
                    ((InternalIObject)_fieldComments).InternalGetChildSubObjects(childObjects);
                if (_fieldExternalLinks != null && !_fieldExternalLinks.IsResourceObject && !_fieldExternalLinks.IsNamedObject)
                    ((InternalIObject)_fieldExternalLinks).InternalGetChildSubObjects(childObjects);

                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception exception)
            {
                Logger.DoLog("Setup.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            } 	    
        }
        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")] 
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((Int64)nOid);
        }
        
        public override bool InternalIsReferencedInHierarchy(Int64 nOid)
        {
            try
            {
                if (OID_Long == nOid)
                {
                    return true;
                }
                // Uses the cached Line only; an unresolved coupler is not loaded for this check.
                if (_fieldLine != null)
                {
                    if (_fieldLine.OID_Long == nOid) { return true;}
                    if (((InternalIObject)_fieldLine).InternalIsReferencedInHierarchy(nOid)) { return true; }
                }
                if (_fieldStationSetups != null)
                {
                    if (_fieldStationSetups.OID_Long == nOid) { return true;}
                    if (((InternalIObject)_fieldStationSetups).InternalIsReferencedInHierarchy(nOid)) { return true;}
                }
                if (_fieldComments != null)
                {
                    if (_fieldComments.OID_Long == nOid) { return true;}
                    if (((InternalIObject)_fieldComments).InternalIsReferencedInHierarchy(nOid)) { return true;}
                }
                if (_fieldExternalLinks != null)
                {
                    if (_fieldExternalLinks.OID_Long == nOid) { return true;}
                    if (((InternalIObject)_fieldExternalLinks).InternalIsReferencedInHierarchy(nOid)) { return true;}
                }
                // The custom hook answers when none of the checks above matched.
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception exception)
            {
                Logger.DoLog("Setup.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }
        #endregion
        #endregion
    }
}
