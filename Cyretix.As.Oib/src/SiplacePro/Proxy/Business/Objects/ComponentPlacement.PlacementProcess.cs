/*
 * Exposes placement-process settings of a component placement (alternative components, teaching
 * offset, glue, top-side optical centering, inspection map, accuracy, alternative process
 * selection, component shape and omit) as properties backed by a remote service channel. Each
 * setter follows the same path: skip if unchanged, open a TransactionScope on SessionInstance,
 * take LockObject, then loop over attempts that push the value to the server through GetChannel()
 * before updating the local field. Rollback state is recorded through RollbackManager right after
 * the server call succeeds. ComponentShape differs: it keeps no local field and asks the server on
 * every read.
 */
#region Using Directives

using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Net.Sockets;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;

    #endregion

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public sealed partial class ComponentPlacement: Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, IProxy, IUndo 
    {
        #region Properties

        /// <summary>
        /// Read-only collection property; callers change its contents rather than replacing it, so
        /// no setter, transaction or server call is involved here.
        /// </summary>
        [Model(true)]
        [CollectionType("AlternativeComponent",Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key,1,Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Object, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.AlternativeComponentCollection_Token1)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Documentation("Link to a vector that defines all alternative components for a placement position.")]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.AlternativeComponent> AlternativeComponents
        {
            // Returns the backing collection directly without any lock or channel call, so reads
            // never touch the server.
            get
            {
                return _fieldAlternativeComponents;
            }
        }
    
        /// <summary>
        /// Aggregate sub-object; per the documentation, a null reference means the position has not
        /// been taught. The setter below re-parents the assigned object and registers it in the
        /// sub-object cache.
        /// </summary>
        [Model(true)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Documentation("Contains additional offset information, which is relevant for the feature teaching of placement positions. In case the reference is null the position hadn't been taught.")]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Aggregate)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PlacementOffset PlacementOffset
        {
            get
            {
                return _fieldPlacementOffset;
            }

            // Setter order matters: detach the old sub-object, call the server, record rollback,
            // then store and re-parent the new one. The local field changes only after the server
            // call returns without exception.
            set
            {
                // The log4net context scope labels every log entry written during this setter,
                // including the error log in the catch block.
                using(new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_ProxyBiz.PlacementOffset PlacementOffset"))
                {
                    // Short-circuits when the current object equals the new one. When the field is
                    // null this guard never returns, so assigning null over null still goes to the
                    // server.
                    if(_fieldPlacementOffset != null && _fieldPlacementOffset.Equals(value)) return;

                    // Checked before the transaction opens, so a mismatched value throws without
                    // any server call or rollback entry.
                    ValidateObjectSessionInstances(value);
                    // The scope is committed only at the end. An exception escaping the loop
                    // disposes it without Commit.
                    using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope trans = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                    {
                        // Shared attempt counter for this one assignment; it starts at zero for
                        // every call.
                        int countOfRetries = 0;

                        // Serializes this object's server writes and field updates against other
                        // accessors that use the same LockObject.
                        lock(LockObject)
                        {
                            // The loop continues only while countOfRetries is below
                            // MaxNumberOfRetryAttempts. Only the communication catch blocks lead
                            // to another pass.
                            while(countOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // The server is written only when the session is known to be
                                    // alive or is still initializing. Otherwise the else branch
                                    // runs ForceCheckAlive instead.
                                    if( SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                                    {
                                        // The old offset is detached only when a different
                                        // instance is assigned. ReferenceEquals keeps an identical
                                        // instance attached, so re-assigning the same object does
                                        // not strip its parent.
                                        if (_fieldPlacementOffset != null && !ReferenceEquals(_fieldPlacementOffset, value)) _fieldPlacementOffset.RemoveFromSubObjectCacheAndSetParentNull();
                                        if (value != null) 
                                        {
                                            // The server call comes first. If it throws, the
                                            // rollback entry and field stay as they were, and the
                                            // catch blocks decide whether to retry.
                                            GetChannel().set_PlacementOffset_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
                                            // Passes the previous value (possibly null) under this
                                            // property's id, so the RollbackManager receives what
                                            // the field held before the change.
                                            RollbackManager.Set(_fieldPlacementOffset, PropertyId.ComponentPlacement_PlacementOffset, this);
                                            _fieldPlacementOffset = value;
                                            // Makes this placement the owner of the new offset;
                                            // the two flag arguments are passed as shown and their
                                            // meaning lives in SetParent.
                                            _fieldPlacementOffset.SetParent(this, false, true);
                                            // Registering with this object keeps the new
                                            // sub-object reachable through the server object's
                                            // sub-object cache, mirroring the removal done for the
                                            // old one.
                                            _fieldPlacementOffset.AddToServerObjectSubObjectCache(this);
                                        }
                                        else
                                        {
                                            // Clearing the reference sends null as the object id,
                                            // then records the old value for rollback before
                                            // dropping it locally.
                                            GetChannel().set_PlacementOffset_Long(OID_Long, ParentId_Long, ServerObjectId, null);
                                            RollbackManager.Set(_fieldPlacementOffset, PropertyId.ComponentPlacement_PlacementOffset, this);
                                            _fieldPlacementOffset = null;
                                        }
                                        // A successful round trip marks the session alive, so
                                        // later calls skip the ForceCheckAlive branch.
                                        SessionInstance.IsServiceAlive = true;
                                    } 
                                    else
                                    {
                                        // The helper receives the counter by ref, so it can adjust
                                        // the attempt count while probing the service.
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref countOfRetries);
                                    }
                                    // Reached after either branch, so a pass without an exception
                                    // always ends the loop, whether or not the value was written.
                                    break;
                                }
                                catch (CommunicationException ce)
                                {
                                    // CommunicationException is handed to the helper with the
                                    // counter by ref, and the while condition then decides whether
                                    // another attempt is made.
                                    ReliableChannelHelper.HandleCommunicationError(ref countOfRetries, ce , SessionInstance);
                                }
                                catch (SocketException se)
                                {
                                    // SocketException gets the same handling as
                                    // CommunicationException.
                                    ReliableChannelHelper.HandleCommunicationError(ref countOfRetries, se , SessionInstance);
                                }
                                catch(Exception exc)
                                {
                                    // Any other exception is logged at error level and rethrown
                                    // unchanged. No retry occurs, and the transaction scope is
                                    // disposed without Commit.
                                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "ComponentPlacement:ProxyBiz.PlacementOffset PlacementOffset: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc );
                                    throw;
                                }
                            }
                        }
                        // Commit runs once the loop has ended without an escaping exception.
                        trans.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Primitive flag, default false. It uses the same transactional write pattern as the other
        /// primitive setters, without sub-object handling.
        /// </summary>
        [DefaultValue(false)]
        [Model(true)]
        [Documentation("Selects a  placement position to be glued.")]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public bool Glue
        {
            get
            {
                return _fieldGlue;
            }

            set
            {
                using(new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_bool Glue"))
                {
                    // Example: with _fieldGlue false, assigning false returns here with no server
                    // call. Assigning true continues, so the server is set to true, rollback
                    // records false, and the field becomes true.
                    if(_fieldGlue.Equals(value)) return;
                    using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope trans = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                    {
                        int countOfRetries = 0;

                        lock(LockObject)
                        {
                            while(countOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if( SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                                    {
                                        // The server is written before RollbackManager and the
                                        // field, so a failed call leaves local state matching the
                                        // last confirmed value.
                                        GetChannel().set_Glue_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        RollbackManager.Set(_fieldGlue, PropertyId.ComponentPlacement_Glue, this);
                                        _fieldGlue = value;
                                        SessionInstance.IsServiceAlive = true;
                                    } 
                                    else
                                    {
                                        // When the session is neither alive nor initializing, this
                                        // pass only probes the service; the break that follows
                                        // ends the loop without writing the flag.
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref countOfRetries);
                                    }
                                    break;
                                }
                                catch (CommunicationException ce)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref countOfRetries, ce , SessionInstance);
                                }
                                catch (SocketException se)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref countOfRetries, se , SessionInstance);
                                }
                                catch(Exception exc)
                                {
                                    // Non-communication failures are logged with the property name
                                    // in the message and then propagate to the caller.
                                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "ComponentPlacement:bool Glue: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc );
                                    throw;
                                }
                            }
                        }
                        // Commits the transaction opened for this single flag change.
                        trans.Commit();
                    }
                }
            }
        }
    
        /// <summary>
        /// Boolean flag with default false, written through the same transactional retry loop as
        /// Glue.
        /// </summary>
        [DefaultValue(false)]
        [Model(true)]
        [Documentation("Determines of the component top side needs to be optically centered. For this a special processes and a LED Offset Sensor have to be used. Supported by station software version 707 ff.")]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public bool OpticalCenteringOfTopSide
        {
            get
            {
                return _fieldOpticalCenteringOfTopSide;
            }

            set
            {
                using(new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_bool OpticalCenteringOfTopSide"))
                {
                    // bool.Equals compares values, so re-assigning the current value performs no
                    // server call and records no rollback entry.
                    if(_fieldOpticalCenteringOfTopSide.Equals(value)) return;
                    using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope trans = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                    {
                        int countOfRetries = 0;

                        lock(LockObject)
                        {
                            while(countOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if( SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                                    {
                                        // Server first, then rollback record of the old flag, then
                                        // the local field; the field changes only if the call
                                        // returns normally.
                                        GetChannel().set_OpticalCenteringOfTopSide_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        RollbackManager.Set(_fieldOpticalCenteringOfTopSide, PropertyId.ComponentPlacement_OpticalCenteringOfTopSide, this);
                                        _fieldOpticalCenteringOfTopSide = value;
                                        SessionInstance.IsServiceAlive = true;
                                    } 
                                    else
                                    {
                                        // Probes liveness with the shared counter instead of
                                        // writing; the value is not stored on this pass.
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref countOfRetries);
                                    }
                                    break;
                                }
                                catch (CommunicationException ce)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref countOfRetries, ce , SessionInstance);
                                }
                                catch (SocketException se)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref countOfRetries, se , SessionInstance);
                                }
                                catch(Exception exc)
                                {
                                    // Logged and rethrown; the transaction scope disposes
                                    // uncommitted because control never reaches Commit.
                                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "ComponentPlacement:bool OpticalCenteringOfTopSide: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc );
                                    throw;
                                }
                            }
                        }
                        // Reached only after the loop exits without an escaping exception.
                        trans.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Read-only map keyed by the inspection-type enum. The two CollectionType attributes
        /// describe the key (Token1, an enum) and the value (Token2, an object) parts.
        /// </summary>
        [Model(true)]
        [CollectionType("PlacementPositionInspectionType",Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key,1,Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Enum, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PlacementPositionInspectionCollection_Token1)]
        [CollectionType("PlacementPositionInspection",Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key,1,Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Object, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PlacementPositionInspectionCollection_Token2)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Documentation("Map which contains the relevant data for optical inspection by the vision system.")]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PlacementPositionInspectionType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PlacementPositionInspection> InspectionTypes
        {
            // Like AlternativeComponents, this returns the backing dictionary with no lock or
            // server call.
            get
            {
                return _fieldInspectionTypes;
            }
        }

        /// <summary>
        /// Aggregate sub-object; per the documentation, null means no special accuracy is required.
        /// Its setter mirrors PlacementOffset's: detach, server call, rollback, re-parent, cache.
        /// </summary>
        [Model(true)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Documentation("Defines the required position accuracy of the component, when it is placed. If null no special accuracy is required.")]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Aggregate)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PlacementAccuracySpecification Accuracy
        {
            get
            {
                return _fieldAccuracy;
            }

            set
            {
                using(new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_ProxyBiz.PlacementAccuracySpecification Accuracy"))
                {
                    // The guard returns only for a non-null field equal to the value, so
                    // null-to-null assignment still reaches the server with a null id.
                    if(_fieldAccuracy != null && _fieldAccuracy.Equals(value)) return;

                    // Validates the incoming object before any transaction or lock is taken.
                    ValidateObjectSessionInstances(value);
                    using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope trans = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                    {
                        int countOfRetries = 0;

                        lock(LockObject)
                        {
                            while(countOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if( SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                                    {
                                        // Detaches the current accuracy object only when it is
                                        // being replaced by a different instance, keeping the same
                                        // instance attached on re-assignment.
                                        if (_fieldAccuracy != null && !ReferenceEquals(_fieldAccuracy, value)) _fieldAccuracy.RemoveFromSubObjectCacheAndSetParentNull();
                                        if (value != null) 
                                        {
                                            // Sends the new object's OID_Long to the server before
                                            // touching local state.
                                            GetChannel().set_Accuracy_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
                                            RollbackManager.Set(_fieldAccuracy, PropertyId.ComponentPlacement_Accuracy, this);
                                            _fieldAccuracy = value;
                                            // Parents the new accuracy object to this placement
                                            // and, on the next line, adds it to the sub-object
                                            // cache, so it is tracked like PlacementOffset.
                                            _fieldAccuracy.SetParent(this, false, true);
                                            _fieldAccuracy.AddToServerObjectSubObjectCache(this);
                                        }
                                        else
                                        {
                                            // Clearing sends a null id and then drops the local
                                            // reference after recording the old one for rollback.
                                            GetChannel().set_Accuracy_Long(OID_Long, ParentId_Long, ServerObjectId, null);
                                            RollbackManager.Set(_fieldAccuracy, PropertyId.ComponentPlacement_Accuracy, this);
                                            _fieldAccuracy = null;
                                        }
                                        SessionInstance.IsServiceAlive = true;
                                    } 
                                    else
                                    {
                                        // Liveness probe path; the break afterwards ends the loop
                                        // without storing the accuracy object.
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref countOfRetries);
                                    }
                                    break;
                                }
                                catch (CommunicationException ce)
                                {
                                    // Communication errors go to the helper, which can change the
                                    // counter by ref before the while condition is checked again.
                                    ReliableChannelHelper.HandleCommunicationError(ref countOfRetries, ce , SessionInstance);
                                }
                                catch (SocketException se)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref countOfRetries, se , SessionInstance);
                                }
                                catch(Exception exc)
                                {
                                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "ComponentPlacement:ProxyBiz.PlacementAccuracySpecification Accuracy: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc );
                                    throw;
                                }
                            }
                        }
                        // Commits after the loop finishes without an exception escaping.
                        trans.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Flag, default false, that switches this position to the alternative process selected by
        /// AlternativePlacementProcessIndex.
        /// </summary>
        [DefaultValue(false)]
        [Model(true)]
        [Documentation("Activates an alternative placement process for this placement position. The alternative placement process has to be defined at the component shape.")]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public bool UseAlternativePlacementProcess
        {
            get
            {
                return _fieldUseAlternativePlacementProcess;
            }

            set
            {
                using(new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_bool UseAlternativePlacementProcess"))
                {
                    // Unchanged values return immediately, before the transaction and lock are
                    // created.
                    if(_fieldUseAlternativePlacementProcess.Equals(value)) return;
                    using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope trans = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                    {
                        int countOfRetries = 0;

                        lock(LockObject)
                        {
                            while(countOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if( SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                                    {
                                        // Writes to the server before recording rollback and
                                        // updating the field, following the same order as the
                                        // other primitive setters.
                                        GetChannel().set_UseAlternativePlacementProcess_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        RollbackManager.Set(_fieldUseAlternativePlacementProcess, PropertyId.ComponentPlacement_UseAlternativePlacementProcess, this);
                                        _fieldUseAlternativePlacementProcess = value;
                                        SessionInstance.IsServiceAlive = true;
                                    } 
                                    else
                                    {
                                        // Not alive and not initializing: probe the service and
                                        // end this pass without writing.
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref countOfRetries);
                                    }
                                    break;
                                }
                                catch (CommunicationException ce)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref countOfRetries, ce , SessionInstance);
                                }
                                catch (SocketException se)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref countOfRetries, se , SessionInstance);
                                }
                                catch(Exception exc)
                                {
                                    // Unexpected exceptions are logged and rethrown without retry.
                                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "ComponentPlacement:bool UseAlternativePlacementProcess: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc );
                                    throw;
                                }
                            }
                        }
                        // Commits the single-flag transaction.
                        trans.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Integer index into the component shape's alternative placement process collection,
        /// default 0. The RangeValue attribute is declared as shown; this setter does not enforce a
        /// range.
        /// </summary>
        [DefaultValue(0)]
        [Model(true)]
        [Documentation("Specifies the index of the alternative placement process of the process which should be used from the AlternativePlacementProcessCollection of the component shape.")]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [RangeValue(0,0)]
        public int AlternativePlacementProcessIndex
        {
            get
            {
                return _fieldAlternativePlacementProcessIndex;
            }

            set
            {
                using(new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_int AlternativePlacementProcessIndex"))
                {
                    // Example: with the field at 0, assigning 0 returns here. Assigning 2
                    // continues, so the server is set to 2, rollback records 0, and the field
                    // becomes 2.
                    if(_fieldAlternativePlacementProcessIndex.Equals(value)) return;
                    using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope trans = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                    {
                        int countOfRetries = 0;

                        lock(LockObject)
                        {
                            while(countOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if( SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                                    {
                                        // The value is passed to the server unchanged; no range
                                        // check is made before the call.
                                        GetChannel().set_AlternativePlacementProcessIndex_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        RollbackManager.Set(_fieldAlternativePlacementProcessIndex, PropertyId.ComponentPlacement_AlternativePlacementProcessIndex, this);
                                        _fieldAlternativePlacementProcessIndex = value;
                                        SessionInstance.IsServiceAlive = true;
                                    } 
                                    else
                                    {
                                        // Probes liveness using the shared counter; the index is
                                        // not written on this pass.
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref countOfRetries);
                                    }
                                    break;
                                }
                                catch (CommunicationException ce)
                                {
                                    // Retries depend on how the helper leaves countOfRetries
                                    // relative to MaxNumberOfRetryAttempts.
                                    ReliableChannelHelper.HandleCommunicationError(ref countOfRetries, ce , SessionInstance);
                                }
                                catch (SocketException se)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref countOfRetries, se , SessionInstance);
                                }
                                catch(Exception exc)
                                {
                                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "ComponentPlacement:int AlternativePlacementProcessIndex: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc );
                                    throw;
                                }
                            }
                        }
                        // Commits once the loop exits without an escaping exception.
                        trans.Commit();
                    }
                }
            }
        }
    
        /// <summary>
        /// Reference to a shared ComponentShape. It has Model(false) and no backing field, so the
        /// getter asks the server on every access and the setter sends only a reference id.
        /// </summary>
        [Model(false)]
        [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [DefaultValue((string)null)]
        [Documentation("Specify the associated component shape object")]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ComponentShape ComponentShape
        {
            // Each read is a round trip under LockObject with the same retry loop as the setters,
            // but without a transaction scope.
            get
            {
                // Labels log output for this getter, including the error entry if an unexpected
                // exception is rethrown.
                using(new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("get_ProxyBiz.ComponentShape ComponentShape"))
                {
                    // Stays null when the server returns null, when the session is not alive, or
                    // when the attempts run out without a successful call.
                    Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ComponentShape tempOut_Property = default(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ComponentShape);
                    int countOfRetries = 0;
                    lock(LockObject)
                    {
						while(countOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if( SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
								{
									// Fetches the contract-side shape for this placement,
									// identified by OID_Long, ParentId_Long and ServerObjectId.
									Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape result = GetChannel().get_ComponentShapeNi_Long(OID_Long, ParentId_Long, ServerObjectId);
									// Maps the contract object to a proxy ComponentShape in this
									// session via GetOrCreateServer. A null result leaves
									// tempOut_Property null.
									if (result != null){ tempOut_Property = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ComponentShape>(SessionInstance, result);}
									SessionInstance.IsServiceAlive = true;
								} 
								else
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref countOfRetries);
								}
								// Ends the loop after a pass that did not throw, whether the call
								// or the liveness probe ran.
								break;
							}
							catch (CommunicationException ce)
							{
								// Communication failures on read go through the same retry helper
								// as the setters.
								ReliableChannelHelper.HandleCommunicationError(ref countOfRetries, ce , SessionInstance);
							}
							catch (SocketException se)
							{
								ReliableChannelHelper.HandleCommunicationError(ref countOfRetries, se , SessionInstance);
							}
							catch(Exception exc)
							{
								// Non-communication failures are logged and rethrown to the caller
								// of the getter.
								Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "ComponentPlacement:ProxyBiz.ComponentShape ComponentShape: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc );
								throw;
							}
						}
                    }
                    // Returned after the lock is released; it holds whatever the last successful
                    // pass produced.
                    return tempOut_Property;
                }
            }

            set
            {
                // The setter keeps no local state, so there is no RollbackManager entry and no
                // field to update after the server call.
                using(new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_ProxyBiz.ComponentShape ComponentShape"))
                {
                    // Reads the current shape through the getter, which is a full server round
                    // trip and takes LockObject on its own before this setter locks it again.
                    Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ComponentShape currentShape = this.ComponentShape;
                    // Returns when the current shape equals the new one or both are null. Example:
                    // current null and value null returns; current null and value non-null
                    // continues to the server.
                    if(currentShape != null && currentShape.Equals(value) || currentShape == null && value == null) return;
                    // Validation happens after the comparison, so an unchanged assignment is never
                    // validated.
                    ValidateObjectSessionInstances(value);
                    using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope trans = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                    {
                        int countOfRetries = 0;

                        lock(LockObject)
                        {
                            while(countOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if( SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                                    {
                                        // A non-null shape is linked by id through the Ref
                                        // variant. Clearing goes through the plain setter with
                                        // null.
                                        if (value != null)
                                        { 
                                            GetChannel().set_ComponentShapeRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);    
                                        }
                                        else
                                        {
                                            // Passing null removes the association on the server;
                                            // nothing local needs clearing because the getter
                                            // always reads fresh.
                                            GetChannel().set_ComponentShape_Long(OID_Long, ParentId_Long, ServerObjectId, null);
                                        }
								        // Marks the session alive after a successful server write.
								        SessionInstance.IsServiceAlive = true;
							        }
							        else
							        {
								        // Probes liveness; the following break leaves the
								        // association unchanged on this pass.
								        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref countOfRetries);
                                    }
								    break;
							    }
							    catch(CommunicationException ce)
							    {
								    // Communication errors are handed to the retry helper with the
								    // counter by ref.
								    ReliableChannelHelper.HandleCommunicationError(ref countOfRetries, ce, SessionInstance);
                                }
								catch(SocketException se)
                                {
                                    ReliableChannelHelper.HandleCommunicationError( ref countOfRetries, se, SessionInstance);
                                }
	                            catch(Exception exc)
	                            {
								    // Unexpected failures are logged and rethrown; the transaction
								    // is then disposed without Commit.
								    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "ComponentPlacement:ProxyBiz.ComponentShape ComponentShape: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc );
								    throw;
	                            }
                            }
                        }
                        // Commits after the loop ends without an exception escaping.
                        trans.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Flag, default false, marking the position to be skipped; per its documentation it also
        /// covers the Exclusive flag. It uses the same write path as the other flags.
        /// </summary>
        [DefaultValue(false)]
        [Model(true)]
        [Documentation("Specify if the component should be skipped during the placement process. Also handles the Exclusive flag as well.")]
        public bool Omit
        {
            get
            {
                return _fieldOmit;
            }

            set
            {
                using(new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_bool Omit"))
                {
                    // Returns before any server call or transaction when the flag already has the
                    // requested value.
                    if(_fieldOmit.Equals(value)) return;
                    using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope trans = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                    {
                        int countOfRetries = 0;

                        lock(LockObject)
                        {
                            while(countOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if( SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                                    {
                                        // Server write first; the next two lines record the old
                                        // flag for rollback and then store the new one, so all
                                        // three happen only on success.
                                        GetChannel().set_Omit_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        RollbackManager.Set(_fieldOmit, PropertyId.ComponentPlacement_Omit, this);
                                        _fieldOmit = value;
                                        SessionInstance.IsServiceAlive = true;
                                    } 
                                    else
                                    {
                                        // Liveness probe path; Omit is not written on this pass.
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref countOfRetries);
                                    }
                                    break;
                                }
                                catch (CommunicationException ce)
                                {
                                    // Communication failure: the helper may adjust the counter,
                                    // and the loop repeats while it stays below the maximum.
                                    ReliableChannelHelper.HandleCommunicationError(ref countOfRetries, ce , SessionInstance);
                                }
                                catch (SocketException se)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref countOfRetries, se , SessionInstance);
                                }
                                catch(Exception exc)
                                {
                                    // Logs with the property name and rethrows, skipping Commit.
                                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "ComponentPlacement:bool Omit: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc );
                                    throw;
                                }
                            }
                        }
                        // Commits the transaction for this flag change.
                        trans.Commit();
                    }
                }
            }
        }
        #endregion
    }
}
