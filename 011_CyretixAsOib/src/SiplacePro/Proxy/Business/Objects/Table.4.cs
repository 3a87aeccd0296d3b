/*
 * Wraps a table's settings and server-side queries so that each change reaches a remote service
 * before the local proxy changes. Each writable cached property checks its field and opens a
 * TransactionScope on SessionInstance. It then loops: it checks that the service is alive, calls
 * the channel with this object's OID, records the old value with RollbackManager, stores the new
 * value and marks the service alive. Communication and socket faults go to ReliableChannelHelper,
 * which gets the attempt counter by reference; any other exception is logged and rethrown. The
 * Model(false) properties have no local field and ask the channel on every read, the collection
 * properties hand out their proxy instances, and Type resolves lazily and can be assigned only
 * while it still yields null.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public sealed partial class Table : ServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        /// <summary>
        ///  Table::OffsetY
        /// </summary>
        /// <doc summary="Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine."/>
        [Documentation("Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.")]
        [Model(true)]
        [DefaultValue(0)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double OffsetY
        {
            // Returns the cached field and makes no channel call, so a read shows the last value
            // this proxy stored after a successful remote set, or the field's existing value if no
            // set has happened.
            get
            {
                return _fieldOffsetY;
            }
            // The setter sends the value to the service first, then records the old value for
            // rollback, then stores the new one; this order means a failed remote call changes
            // nothing locally.
            set
            {
                // double.Equals treats NaN as equal to NaN, and 0.0 as equal to -0.0, so assigning
                // -0.0 over 0.0 returns here without opening a transaction or sending anything.
                if (_fieldOffsetY.Equals(value))
                    return;

                // Commit is called only after the loop. An exception rethrown from the generic
                // catch leaves the using block before Commit, so the scope is disposed without
                // being committed.
                using (var scope = new TransactionScope(SessionInstance))
                {
                    // i counts attempts, but the loop body never increments it itself. Only
                    // ForceCheckAlive and HandleCommunicationError receive it by ref, so the loop
                    // ends either on the success break or when those helpers have pushed i up to
                    // the limit.
                    var i = 0;
                    // With MaxNumberOfRetryAttempts at 3, the loop can try at most while i is 0, 1
                    // or 2. The number of real channel calls depends on how far each helper call
                    // advances i.
                    while (i < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // While the session is flagged as not alive, no channel call is tried,
                            // unless the session is still initializing. During initialization the
                            // call goes ahead even when IsServiceAlive is false.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                // continue re-tests the loop bound with whatever value
                                // ForceCheckAlive left in i, then checks liveness again before any
                                // channel call.
                                continue;
                            }

                            // If set_OffsetY throws, neither the rollback record nor _fieldOffsetY
                            // has been touched yet. The proxy keeps the last value the channel
                            // took without error.
                            GetChannel().set_OffsetY(OID, value);
                            // The rollback entry is written while _fieldOffsetY still holds the
                            // previous value, so RollbackManager gets the old value tagged with
                            // PropertyId.Table_OffsetY and this object, not the new one.
                            RollbackManager.Set(_fieldOffsetY, PropertyId.Table_OffsetY, this);
                            this._fieldOffsetY = value;
                            // A successful call marks the session alive again, so later property
                            // accesses on the same session skip the ForceCheckAlive branch.
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException communicationEx)
                        {
                            // Transport faults count as retryable. The helper gets the counter by
                            // ref, and if i is still below the limit the loop tries again from the
                            // liveness check.
                            ReliableChannelHelper.HandleCommunicationError(ref i, communicationEx, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketEx)
                        {
                            // Socket failures take the same retry path as WCF communication
                            // faults, so both kinds share the same attempt counter.
                            ReliableChannelHelper.HandleCommunicationError(ref i, socketEx, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // Any other exception is logged with the property name and rethrown at
                            // once. The loop ends without another attempt and without committing
                            // the scope.
                            Logger.DoLog("Table:double OffsetY: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    // Reaching Commit means the loop ended either on the success break or when i
                    // reached MaxNumberOfRetryAttempts.
                    scope.Commit();
                }    
            }
        }

        /// <summary>
        ///  Table::OffsetZ
        /// </summary>
        /// <doc summary="Offset Z vector relative to the parent object.  Default: 0.0 mm"/>
        [Documentation("Offset Z vector relative to the parent object.  Default: 0.0 mm")]
        [Model(true)]
        [DefaultValue(0)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double OffsetZ
        {
            // Like OffsetY, this returns the cached field with no round trip to the service.
            get
            {
                return _fieldOffsetZ;
            }
            set
            {
                // Uses the same double equality as OffsetY, so writing the current value, or -0.0
                // over 0.0, sends nothing and opens no transaction.
                if (_fieldOffsetZ.Equals(value))
                    return;

                using (var scope = new TransactionScope(SessionInstance))
                {
                    var i = 0;
                    while (i < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                continue;
                            }

                            // The remote set runs before the rollback record for
                            // PropertyId.Table_OffsetZ, in the same call, record, store order as
                            // OffsetY, so a thrown call leaves _fieldOffsetZ unchanged.
                            GetChannel().set_OffsetZ(OID, value);
                            RollbackManager.Set(_fieldOffsetZ, PropertyId.Table_OffsetZ, this);
                            this._fieldOffsetZ = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException communicationEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, communicationEx, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, socketEx, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // This log line is reached only for exceptions other than
                            // CommunicationException and SocketException; the rethrow skips
                            // Commit.
                            Logger.DoLog("Table:double OffsetZ: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    scope.Commit();
                }    
            }
        }

        /// <summary>
        ///  Table::Comments
        /// </summary>
        /// <doc summary="Comments"/>
        [Documentation("Comments")]
        [Model(true)]
        [CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int)]
        [CollectionType("string", CollectionTypeAttribute.PartType.Value, 1, ObjectStereotype.String)]
        [PropertyStereoType(PropertyType.Collection)]
        [System.ComponentModel.TypeConverter(typeof(ExpandableObjectConverter))]
        public DictionaryProxy<int, string> Comments
        {
            // Get-only: the setter-less property always returns the same _fieldComments reference,
            // and this getter does no channel work. Per its CollectionType attributes, the
            // dictionary is keyed by int with string values.
            get
            {
                return _fieldComments;
            }
        }

        /// <summary>
        ///  Table::Frozen
        /// </summary>
        /// <doc summary="A frozen table won&apos;t be touched by the optimzer, in case a setup optimization  will be performed."/>
        [Documentation("A frozen table won't be touched by the optimzer, in case a setup otpimization will be performed.")]
        [Model(true)]
        [DefaultValue(false)]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool Frozen
        {
            // Returns the cached flag; no server query is made.
            get
            {
                return _fieldFrozen;
            }
            set
            {
                // A repeated assignment of the same bool returns here, so toggling Frozen to its
                // current value creates no rollback entry.
                if (_fieldFrozen.Equals(value))
                    return;

                using (var scope = new TransactionScope(SessionInstance))
                {
                    var i = 0;
                    while (i < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                continue;
                            }

                            // set_Frozen must succeed before the old flag goes to RollbackManager
                            // under PropertyId.Table_Frozen and the field is overwritten.
                            GetChannel().set_Frozen(OID, value);
                            RollbackManager.Set(_fieldFrozen, PropertyId.Table_Frozen, this);
                            this._fieldFrozen = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException communicationEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, communicationEx, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, socketEx, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // Non-transport failures are logged and rethrown, leaving _fieldFrozen
                            // at its previous value.
                            Logger.DoLog("Table:bool Frozen: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    scope.Commit();
                }    
            }
        }

        /// <summary>
        ///  Table::TrackInformations
        /// </summary>
        /// <doc summary="Contains additional information for tracks on the table. The map key is the track number of the  concerned track."/>
        [Documentation("Contains additional information for tracks on the table. The map key is the track number of the concerned track.")]
        [Model(true)]
        [CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int)]
        [CollectionType("TrackInformation", CollectionTypeAttribute.PartType.Value, 1, ObjectStereotype.Object)]
        [PropertyStereoType(PropertyType.Collection)]
        [System.ComponentModel.TypeConverter(typeof(ExpandableObjectConverter))]
        public DictionaryProxy<int, TrackInformation> TrackInformations
        {
            get
            {
                // Returns the TrackInformation dictionary proxy, keyed by int per its
                // CollectionType attributes. Entries are changed through the proxy, since the
                // property has no setter.
                return _fieldTrackInformations;
            }
        }

        /// <summary>
        ///  Table::ExternalLinks
        /// </summary>
        /// <doc summary="Collection which contains references to external documents."/>
        [Documentation("Collection which contains references to external documents.")]
        [Model(true)]
        [CollectionType("ExternalLink", CollectionTypeAttribute.PartType.Value, 1, ObjectStereotype.Object)]
        [PropertyStereoType(PropertyType.Collection)]
        [System.ComponentModel.TypeConverter(typeof(ExpandableObjectConverter))]
        public ListProxy<ExternalLink> ExternalLinks
        {
            get
            {
                // Returns the ExternalLink list proxy held in _fieldExternalLinks; the getter
                // makes no channel call.
                return _fieldExternalLinks;
            }
        }

        /// <summary>
        ///  Table::SplitLevel
        /// </summary>
        /// <doc summary="In Split Table Mode the is attribute determines the track count which is used for the left area.    The remaining tracks of the table belong to the rigth area."/>
        [Documentation("In Split Table Mode the is attribute determines the track count which is used for the left area. The remaining tracks of the table belong to the rigth area.")]
        [Model(true)]
        [RangeValue(0, 1000)]
        [DefaultValue(0)]
        public int SplitLevel
        {
            get
            {
                // Returns the cached track count with no round trip.
                return _fieldSplitLevel;
            }
            set
            {
                // RangeValue(0, 1000) is only an attribute here. The setter does no range check
                // itself, so a value such as 1500 or -1 is passed unchanged to set_SplitLevel.
                if (_fieldSplitLevel.Equals(value))
                    return;

                using (var scope = new TransactionScope(SessionInstance))
                {
                    var i = 0;
                    while (i < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                continue;
                            }

                            // The remote call comes first, so a thrown set_SplitLevel leaves
                            // _fieldSplitLevel and the rollback log as they were.
                            GetChannel().set_SplitLevel(OID, value);
                            // The old count is recorded under PropertyId.Table_SplitLevel before
                            // the field takes the new value.
                            RollbackManager.Set(_fieldSplitLevel, PropertyId.Table_SplitLevel, this);
                            this._fieldSplitLevel = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException communicationEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, communicationEx, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, socketEx, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("Table:int SplitLevel: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    scope.Commit();
                }    
            }
        }

        /// <summary>
        ///  Table::IsInSplitMode
        /// </summary>
        /// <doc summary="Returns true in case a table is selected for the optimizers the split table mode feature."/>
        [Documentation("Returns true in case a table is selected for the optimizers the split table mode feature.")]
        [Model(false)]
        public bool IsInSplitMode
        {
            // There is no cached field: every read is a channel call through the same liveness and
            // retry loop, so two reads in a row can differ if the service state changed between
            // them.
            get
            {
                // ret stays false unless get_IsInSplitMode returns; it is what the getter yields
                // if the loop ends without a successful call.
                var ret = false;
                var i = 0;
                while (i < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            continue;
                        }

                        // The result is taken only on success, and the break right after keeps a
                        // later attempt from running.
                        ret = GetChannel().get_IsInSplitMode(OID);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException communicationEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, communicationEx, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, socketEx, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("Table:bool IsInSplitMode: Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                return ret;
            }
            // Unlike the cached properties, this setter has no equality check and writes no
            // RollbackManager entry. Every assignment, even of the current value, opens a
            // TransactionScope and calls set_IsInSplitMode.
            set
            {
                using (var scope = new TransactionScope(SessionInstance))
                {
                    var i = 0;
                    while (i < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                continue;
                            }

                            // No local state is updated after the call; the next read fetches the
                            // value from the service again.
                            GetChannel().set_IsInSplitMode(OID, value);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException communicationEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, communicationEx, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, socketEx, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // The getter and the setter log the same message, so the log alone
                            // does not show which direction failed.
                            Logger.DoLog("Table:bool IsInSplitMode: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    scope.Commit();
                }    
            }
        }

        /// <summary>
        ///  Table::IsConstant
        /// </summary>
        /// <doc summary="Returns true in case a table has been optimized by the SiClusterProfessional constant table  optimizer."/>
        [Documentation("Returns true in case a table has been optimized by the SiClusterProfessional constant table optimizer.")]
        [Model(false)]
        public bool IsConstant
        {
            // IsConstant is read-only and is fetched from the service on every access; it has no
            // setter and no local field.
            get
            {
                // false is the starting value, replaced only when get_IsConstant returns.
                var ret = false;
                var i = 0;
                while (i < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            continue;
                        }

                        // Marks the session alive only after the value has come back, then leaves
                        // the loop.
                        ret = GetChannel().get_IsConstant(OID);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException communicationEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, communicationEx, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, socketEx, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("Table:bool IsConstant: Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                return ret;
            }
        }

        /// <summary>
        ///  Table::HasTrayFeeders
        /// </summary>
        [Model(false)]
        public bool HasTrayFeeders
        {
            // Queried from the service on each read; nothing is cached, so callers reading it
            // repeatedly pay a round trip each time.
            get
            {
                var ret = false;
                var i = 0;
                while (i < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            continue;
                        }

                        // The OID identifies this table to the channel; ret keeps false unless
                        // this call returns.
                        ret = GetChannel().get_HasTrayFeeders(OID);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException communicationEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, communicationEx, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, socketEx, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("Table:bool HasTrayFeeders: Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                return ret;
            }
        }

        /// <summary>
        ///  Table::Type
        /// </summary>
        /// <doc summary="Specify the table type"/>
        [Documentation("Specify the table type")]
        [Model(true)]
        [DefaultValue(null)]
        [System.ComponentModel.TypeConverter(typeof(ExpandableObjectConverter))]
        [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
        public TableType Type
        {
            // Resolves the referenced TableType lazily: the object is looked up only on the first
            // read after its id is loaded, and is then kept in _fieldType.
            get
            {
                try
                {
                    // A non-null _fieldType is returned as is, so later reads skip the lookup.
                    if (_fieldType == null)
                    {
                        // If the id is not loaded, the getter returns null without any lookup;
                        // Type stays null until an id is set.
                        if (_fieldTypeId.IsLoaded)
                        {
                            // GetOrCreateServerFromCoupler turns the stored id into a TableType
                            // instance for this session; the result is cached in _fieldType for
                            // later reads.
                            _fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<TableType>(SessionInstance, _fieldTypeId);
                        }
                    }
                    return _fieldType;
                }
                catch (Exception exception)
                {
                    // Any failure in the lookup is logged and rethrown; _fieldType then stays
                    // unset, so the next read tries to resolve again.
                    Logger.DoLog("Table:ProxyBiz.TableType Type: Got exception!", Logger.LogLevel.Error, exception);
                    throw;
                }
            }
            set
            {
                // && binds tighter than ||, so this returns early in two cases: the cached type is
                // non-null and equals value, or no id is loaded and value is null. Assigning null
                // to a table with no type is therefore a no-op.
                if ((_fieldType != null) && _fieldType.Equals(value) || !_fieldTypeId.IsLoaded && value == null)
                    return;

                // Checks value against this object's session before any remote work. This runs
                // before the set-once check, so a mismatch is raised first.
                this.ValidateObjectSessionInstances(value);

                // This reads the Type getter, not the field, so an id that is loaded but not yet
                // resolved is looked up here. Once Type yields non-null, every further assignment
                // of a different value throws.
                if (Type != null)
                {
                    throw new System.ArgumentException("Attempting to re-initialize object type [Table] error. This type of object can only be initialized once.");
                }

                using (var scope = new TransactionScope(SessionInstance))
                {
                    var i = 0;
                    while (i < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                continue;
                            }

                            // The null branch is reached only when the id is loaded yet Type still
                            // yields null: a null value with no loaded id returns early, and a
                            // non-null Type throws above.
                            if (value != null)
                            {
                                // The channel gets the referenced object's OID, not the object.
                                // The local id is updated to match only after this call returns.
                                GetChannel().set_TypeRef(OID, value.OID);
                                // The id is set before the rollback record and the field, so a
                                // later read after a rollback change still has a loaded id to
                                // resolve from.
                                _fieldTypeId.SetOID(value.OID, SessionInstance);
                                // The previous _fieldType, which is null when this branch is
                                // reached, goes to RollbackManager under PropertyId.Table_TypeRef.
                                RollbackManager.Set(_fieldType, PropertyId.Table_TypeRef, this);
                                _fieldType = value;
                            }
                            else
                            {
                                // Clearing uses set_Type with null, not set_TypeRef. The local id
                                // is then reset to 0.
                                GetChannel().set_Type(OID, null);
                                // Setting the id to 0 here goes through SetOID like the non-null
                                // branch, so both branches update the id the same way.
                                _fieldTypeId.SetOID(0, SessionInstance);
                                RollbackManager.Set(_fieldType, PropertyId.Table_TypeRef, this);
                                _fieldType = null;
                            }
        
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException communicationEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, communicationEx, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, socketEx, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("Table:ProxyBiz.TableType Type: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    scope.Commit();
                }    
                // The business-rule check runs after the using block, so it happens outside the
                // transaction and after Commit. It is skipped when the setter returns early or
                // throws.
                OnBusinessRuleCheckSetType();
            }
        }
        /// <summary>
        ///  Table::IsAnyFeederOnBlockedTrack
        /// </summary>
        [Model(false)]
        public bool IsAnyFeederOnBlockedTrack
        {
            // Answered by the service on every read; the table keeps no copy of the result.
            get
            {
                var ret = false;
                var i = 0;
                while (i < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            continue;
                        }

                        // ret is replaced only by a returned value; the break right after keeps a
                        // later iteration from overwriting it.
                        ret = GetChannel().get_IsAnyFeederOnBlockedTrack(OID);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException communicationEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, communicationEx, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, socketEx, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("Table:bool IsAnyFeederOnBlockedTrack: Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                return ret;
            }
        }
        /// <summary>
        ///  Table::CountOfFeedersOnTable
        /// </summary>
        [Model(false)]
        public int CountOfFeedersOnTable
        {
            // The feeder count is not cached: each access is one channel call, plus any retries.
            get
            {
                // 0 is the starting value and is what the getter yields if no call returns, so a
                // zero result alone does not show that the call succeeded.
                var ret = 0;
                var i = 0;
                while (i < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            continue;
                        }

                        // The count comes straight from get_CountOfFeedersOnTable for this OID;
                        // nothing here adjusts it.
                        ret = GetChannel().get_CountOfFeedersOnTable(OID);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException communicationEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, communicationEx, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, socketEx, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("Table:int CountOfFeedersOnTable: Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                return ret;
            }
        }
        /// <summary>
        ///  Table::IsAnyFeederFixed
        /// </summary>
        [Model(false)]
        public bool IsAnyFeederFixed
        {
            // Queried remotely on each access, through the same liveness check and retry loop as
            // the other computed properties.
            get
            {
                var ret = false;
                var i = 0;
                while (i < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            continue;
                        }

                        // Only a returned value replaces the starting false.
                        ret = GetChannel().get_IsAnyFeederFixed(OID);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException communicationEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, communicationEx, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, socketEx, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("Table:bool IsAnyFeederFixed: Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                return ret;
            }
        }
        /// <summary>
        ///  Table::IsAnyFeederUnfixed
        /// </summary>
        [Model(false)]
        public bool IsAnyFeederUnfixed
        {
            // Fetched from the service on every read; it is separate from IsAnyFeederFixed, so
            // each answer is a channel call of its own.
            get
            {
                var ret = false;
                var i = 0;
                while (i < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            continue;
                        }

                        // The break after this call ends the loop on the first success, so at most
                        // one successful channel call happens per read.
                        ret = GetChannel().get_IsAnyFeederUnfixed(OID);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException communicationEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, communicationEx, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, socketEx, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("Table:bool IsAnyFeederUnfixed: Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                // Returns the last value taken from the channel, or false if no call returned.
                return ret;
            }
        }
    }
}
