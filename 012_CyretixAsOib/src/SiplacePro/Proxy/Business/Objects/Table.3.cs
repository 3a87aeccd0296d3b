/*
 * Exposes a table's properties as a client-side proxy that forwards writes and computed queries to
 * a remote service through GetChannel(), keyed by this object's OID_Long. Persisted primitive
 * properties keep a cached backing field: their getters read only that field, while their setters
 * skip unchanged values, open a TransactionScope on the shared SessionInstance, call the remote
 * setter inside a bounded retry loop, record the previous value with RollbackManager, update the
 * cache and then commit. Properties marked Model(false) have no backing field and ask the server
 * on every read. Collections are handed out as proxy objects without a remote call, and the Type
 * reference is loaded lazily from a stored identifier and can be assigned only once.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.ComponentModel;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;

    public sealed partial class Table : ServerObjectBase
    {
        /// <summary>
        /// Cached in _fieldOffsetX, in mm per its documentation. Its setter is the sequence that
        /// the OffsetY, OffsetZ, Frozen and SplitLevel setters repeat with their own channel method
        /// and PropertyId, so a change to the retry or rollback order here has to be made in each
        /// of them.
        /// </summary>
        [DefaultValue(0)]
        [Documentation("Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.")]
        [Model(true)]
	    [PropertyStereoType(PropertyType.Primitive)]
	    public double OffsetX
        {
            // Returns the cached field without contacting the server, so it reflects the last
            // successful set rather than a fresh server value.
            get
            {
                return _fieldOffsetX;
            }
	        // Order inside a successful attempt is remote call, rollback record, cache update,
	        // alive flag, break; only the remote call can be retried.
	        set
            {
                // Double.Equals treats NaN as equal to NaN and 0.0 as equal to -0.0, so assigning
                // either again returns here without opening a transaction or making a remote call.
                if (_fieldOffsetX.Equals(value))
                {
					return;
				}

                // The scope is opened before the first attempt; if an exception escapes the loop,
                // the using block disposes it without Commit having been called.
                using (TransactionScope tx = new TransactionScope(SessionInstance))
                {
                    // i counts attempts and is changed only inside ReliableChannelHelper through
                    // ref; the loop ends on a successful break or once i reaches
                    // MaxNumberOfRetryAttempts, so with a maximum of 0 no remote call is made and
                    // the cached field stays as it was.
                    int i = 0;
                    while (i < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // A remote call is attempted only while the session is flagged alive
                            // or is still initializing; otherwise the helper checks the connection
                            // with the counter passed by ref.
                            if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                // Jumps back to the loop condition so the alive state is tested
                                // again instead of falling through to the channel call.
                                continue;
                            }

                            // The remote setter runs first, so if it throws, neither the rollback
                            // record nor the cached field is touched.
                            GetChannel().set_OffsetX_Long(OID_Long, value);
                            // The old value is passed to RollbackManager before the next line
                            // overwrites it; swapping the two lines would record the new value
                            // instead of the previous one.
                            RollbackManager.Set(_fieldOffsetX, PropertyId.Table_OffsetX, this);
                            _fieldOffsetX = value;
                            // A successful round trip marks the session alive again, which lets
                            // later calls skip the ForceCheckAlive path.
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException exception)
                        {
                            // Communication and socket failures are not rethrown; the helper gets
                            // the attempt counter by ref and the loop tries again while attempts
                            // remain.
                            ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                        }
                        catch (Exception exception)
                        {
                            // Any other exception is logged with the property name and rethrown,
                            // leaving both the loop and the using block without reaching Commit.
                            Logger.DoLog("Table:double OffsetX: Got exception!", Logger.LogLevel.Error, exception);
                            throw;
                        }
                    }

                    // Commit runs once the retry loop has ended without an exception escaping it.
                    tx.Commit();
                }
	        }
		}

        /// <summary>
        /// Same caching, retry and rollback sequence as OffsetX, using set_OffsetY_Long and
        /// PropertyId.Table_OffsetY.
        /// </summary>
        [DefaultValue(0)]
        [Documentation("Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double OffsetY
        {
            get
            {
                return _fieldOffsetY;
            }
	        set
            {
                // As with OffsetX, an equal value, including NaN over NaN, returns before any
                // transaction is created.
                if (_fieldOffsetY.Equals(value))
                {
					return;
				}

                using (TransactionScope tx = new TransactionScope(SessionInstance))
                {
                    int i = 0;
                    while (i < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                continue;
                            }

                            GetChannel().set_OffsetY_Long(OID_Long, value);
                            // The previous Y is recorded under Table_OffsetY only after the server
                            // has accepted the new value.
                            RollbackManager.Set(_fieldOffsetY, PropertyId.Table_OffsetY, this);
                            _fieldOffsetY = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                        }
                        catch (Exception exception)
                        {
                            Logger.DoLog("Table:double OffsetY: Got exception!", Logger.LogLevel.Error, exception);
                            throw;
                        }
                    }

                    tx.Commit();
                }
	        }
		}

        /// <summary>
        /// Follows the OffsetX sequence with set_OffsetZ_Long and PropertyId.Table_OffsetZ; the
        /// default of 0 matches the documented 0.0 mm.
        /// </summary>
        [DefaultValue(0)]
        [Documentation("Offset Z vector relative to the parent object.  Default: 0.0 mm")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double OffsetZ
        {
            get
            {
                return _fieldOffsetZ;
            }
	        set
            {
                if (_fieldOffsetZ.Equals(value))
                {
					return;
				}

                using (TransactionScope tx = new TransactionScope(SessionInstance))
                {
                    int i = 0;
                    while (i < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                continue;
                            }

                            GetChannel().set_OffsetZ_Long(OID_Long, value);
                            // The previous Z is recorded before _fieldOffsetZ is overwritten, for
                            // the same reason as in OffsetX.
                            RollbackManager.Set(_fieldOffsetZ, PropertyId.Table_OffsetZ, this);
                            _fieldOffsetZ = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                        }
                        catch (Exception exception)
                        {
                            Logger.DoLog("Table:double OffsetZ: Got exception!", Logger.LogLevel.Error, exception);
                            throw;
                        }
                    }

                    tx.Commit();
                }
	        }
		}

        /// <summary>
        /// Returns the cached dictionary proxy; the getter makes no remote call and there is no
        /// setter, so callers change entries through the proxy rather than replacing it. The two
        /// CollectionType attributes describe an int part and a string part tied to the
        /// CommentCollection token ids.
        /// </summary>
        [Documentation("Comments")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int, PropertyId.CommentCollection_Token1)]
        [CollectionType("string", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.String, PropertyId.CommentCollection_Token2)]
        [PropertyStereoType(PropertyType.Collection)]
        public DictionaryProxy<int, string> Comments
        {
            get
            {
                return _fieldComments;
			}
		}

        /// <summary>
        /// Per its documentation, a frozen table is left alone by setup optimization. The setter
        /// uses the OffsetX sequence with set_Frozen_Long and PropertyId.Table_Frozen.
        /// </summary>
        [DefaultValue((bool)false)]
        [Documentation("A frozen table won't be touched by the optimzer, in case a setup otpimization will be performed.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool Frozen
        {
            get
            {
                return _fieldFrozen;
            }
	        set
            {
                // Setting Frozen to the state it already has causes no transaction and no round
                // trip.
                if (_fieldFrozen.Equals(value))
                {
					return;
				}

                using (TransactionScope tx = new TransactionScope(SessionInstance))
                {
                    int i = 0;
                    while (i < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                continue;
                            }

                            GetChannel().set_Frozen_Long(OID_Long, value);
                            // The previous flag is recorded with RollbackManager only after
                            // set_Frozen_Long has succeeded.
                            RollbackManager.Set(_fieldFrozen, PropertyId.Table_Frozen, this);
                            _fieldFrozen = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                        }
                        catch (Exception exception)
                        {
                            Logger.DoLog("Table:bool Frozen: Got exception!", Logger.LogLevel.Error, exception);
                            throw;
                        }
                    }

                    tx.Commit();
                }
	        }
		}

        /// <summary>
        /// Dictionary proxy keyed by track number, returned directly with no remote call and no
        /// setter; its CollectionType attributes pair an int part with a TrackInformation object
        /// part.
        /// </summary>
        [Documentation("Contains additional information for tracks on the table. The map key is the track number of the concerned track.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int, PropertyId.TrackInformationCollection_Token1)]
        [CollectionType("TrackInformation", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.TrackInformationCollection_Token2)]
        [PropertyStereoType(PropertyType.Collection)]
        public DictionaryProxy<int, TrackInformation> TrackInformations
        {
            get
            {
                return _fieldTrackInformations;
			}
		}

        /// <summary>
        /// List proxy of external document links, returned directly; a single CollectionType
        /// attribute describes its ExternalLink element part.
        /// </summary>
        [Documentation("Collection which contains references to external documents.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("ExternalLink", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.ExternalLinkCollection_Token1)]
        [PropertyStereoType(PropertyType.Collection)]
        public ListProxy<ExternalLink> ExternalLinks
        {
            get
            {
                return _fieldExternalLinks;
			}
		}

        /// <summary>
        /// RangeValue declares 0 to 1000 and DefaultValue 0; unlike the other cached primitives
        /// here it has no PropertyStereoType attribute. Per its documentation the value is the
        /// number of tracks in the left area, so 3 on a table with 8 tracks leaves 5 tracks for the
        /// right area.
        /// </summary>
        [RangeValue((int)0, (int)1000)]
        [DefaultValue((int)0)]
        [Documentation("In Split Table Mode the is attribute determines the track count which is used for the left area. The remaining tracks of the table belong to the rigth area.")]
        [Model(true)]
	    public int SplitLevel
        {
            get
            {
                return _fieldSplitLevel;
            }
	        set
            {
                if (_fieldSplitLevel.Equals(value))
                {
					return;
				}

                using (TransactionScope tx = new TransactionScope(SessionInstance))
                {
                    int i = 0;
                    while (i < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                continue;
                            }

                            // The value goes to set_SplitLevel_Long as given; this setter performs
                            // no range check of its own before the call.
                            GetChannel().set_SplitLevel_Long(OID_Long, value);
                            // The previous level is recorded under Table_SplitLevel before the
                            // cache is updated.
                            RollbackManager.Set(_fieldSplitLevel, PropertyId.Table_SplitLevel, this);
                            _fieldSplitLevel = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                        }
                        catch (Exception exception)
                        {
                            Logger.DoLog("Table:int SplitLevel: Got exception!", Logger.LogLevel.Error, exception);
                            throw;
                        }
                    }

                    tx.Commit();
                }
	        }
		}

        /// <summary>
        /// Not cached: there is no backing field, so every read and every write of this flag goes
        /// to the server.
        /// </summary>
        [Documentation("Returns true in case a table is selected for the optimizers the split table mode feature.")]
        [Model(false)]
        public bool IsInSplitMode
        {
            get
            {
                // Initial result that is returned when no attempt succeeds, for example when
                // MaxNumberOfRetryAttempts is 0.
                bool returnValue = false;
                int i = 0;
                while (i < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            continue;
                        }

                        // Each read is a fresh remote call; nothing is stored on this object.
                        returnValue = GetChannel().get_IsInSplitMode_Long(OID_Long);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                    }
                    catch (Exception exception)
                    {
                        Logger.DoLog("Table:bool IsInSplitMode: Got exception!", Logger.LogLevel.Error, exception);
                        throw;
                    }
                }

                return returnValue;
            }
            // Unlike the cached setters, there is no equality check and nothing is recorded with
            // RollbackManager, so every assignment, even of the current value, opens a transaction
            // and makes a remote call.
            set
            {
                using (TransactionScope tx = new TransactionScope(SessionInstance))
                {
                    int i = 0;
                    while (i < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                continue;
                            }

                            GetChannel().set_IsInSplitMode_Long(OID_Long, value);
                            // The alive flag is set only after set_IsInSplitMode_Long has
                            // returned.
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                        }
                        catch (Exception exception)
                        {
                            Logger.DoLog("Table:bool IsInSplitMode: Got exception!", Logger.LogLevel.Error, exception);
                            throw;
                        }
                    }

                    tx.Commit();
                }
	        }
		}

        /// <summary>
        /// Read-only and fetched from the server on each access with the same retry loop as the
        /// IsInSplitMode getter, starting from false.
        /// </summary>
        [Documentation("Returns true in case a table has been optimized by the SiClusterProfessional constant table optimizer.")]
        [Model(false)]
        public bool IsConstant
        {
            get
            {
                bool returnValue = false;
                int i = 0;
                while (i < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            continue;
                        }

                        // The value is taken directly from the server; no cache or rollback is
                        // involved for a read-only property.
                        returnValue = GetChannel().get_IsConstant_Long(OID_Long);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                    }
                    catch (Exception exception)
                    {
                        Logger.DoLog("Table:bool IsConstant: Got exception!", Logger.LogLevel.Error, exception);
                        throw;
                    }
                }

                return returnValue;
            }
        }

        /// <summary>
        /// Read-only, server-computed flag; like IsConstant it has no backing field and starts from
        /// false before the first attempt.
        /// </summary>
        [Model(false)]
        public bool HasTrayFeeders
        {
            get
            {
                bool returnValue = false;
                int i = 0;
                while (i < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            continue;
                        }

                        returnValue = GetChannel().get_HasTrayFeeders_Long(OID_Long);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                    }
                    catch (Exception exception)
                    {
                        Logger.DoLog("Table:bool HasTrayFeeders: Got exception!", Logger.LogLevel.Error, exception);
                        throw;
                    }
                }

                return returnValue;
            }
        }

        /// <summary>
        /// Reference to the table's TableType, kept both as the identifier _fieldTypeId and as the
        /// object _fieldType, which is filled on demand.
        /// </summary>
        [Documentation("Specify the table type")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [SPIEditor(
            "Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor",
            "Siemens.SiplacePro.Framework")]
        [DefaultValue(null)]
        [Model(true)]
	    public TableType Type
        {
            get
            {
                try
                {
                    // Lazy load: only when nothing is cached and the identifier is loaded is the
                    // object fetched or created for this session; if that yields null, the field
                    // stays null and the next read tries again.
                    if (_fieldType == null && _fieldTypeId.IsLoaded)
                    {
						_fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<TableType>(SessionInstance, _fieldTypeId);
                    }

                    return _fieldType;
                }
                catch (Exception exception)
                {
                    // Getter failures are logged and rethrown; this getter has no retry loop of
                    // its own.
                    Logger.DoLog("Table:ProxyBiz.TableType Type: Got exception!", Logger.LogLevel.Error, exception);
                    throw;
                }
            }
	        set
            {
                // Returns early when the value equals the cached object, or when null is assigned
                // while no identifier is loaded.
                if ((_fieldType != null && _fieldType.Equals(value)) || (!_fieldTypeId.IsLoaded && value == null))
                {
                    return;
                }

                ValidateObjectSessionInstances(value);

                // Reading Type here can trigger the lazy load, so a type already stored for this
                // table counts as set. Example: with type A set, assigning A again returned at the
                // equality check above, while assigning B or null reaches this point and throws
                // ArgumentException.
                if (Type != null)
                {
                    throw new ArgumentException(string.Concat("Attempting to re-initialize object type ", "[Table]", " error. This type of object can only be initialized once."));
                }

                using (TransactionScope tx = new TransactionScope(SessionInstance))
                {
                    int i = 0;
                    while (i < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                continue;
                            }

                            // The non-null path sends the referenced object's OID, stores that OID
                            // in _fieldTypeId, records the old object with RollbackManager and
                            // then caches the new one.
                            if (value != null)
                            {
                                GetChannel().set_TypeRef_Long(OID_Long, value.OID_Long);
                                _fieldTypeId.SetOID(value.OID_Long, SessionInstance);
                                RollbackManager.Set(_fieldType, PropertyId.Table_TypeRef, this);
                                _fieldType = value;
                            }
                            else
                            {
                                // The null path calls set_Type_Long rather than set_TypeRef_Long
                                // and resets the stored identifier to 0; both branches use
                                // Table_TypeRef as the rollback property id.
                                GetChannel().set_Type_Long(OID_Long, null);
                                _fieldTypeId.SetOID(0, SessionInstance);
                                RollbackManager.Set(_fieldType, PropertyId.Table_TypeRef, this);
                                _fieldType = null;
                            }

                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                        }
                        catch (Exception exception)
                        {
                            Logger.DoLog("Table:ProxyBiz.TableType Type: Got exception!", Logger.LogLevel.Error, exception);
                            throw;
                        }
                    }

                    tx.Commit();
                }

                // Runs after the transaction scope has committed and only when no exception
                // escaped, so the business-rule hook sees the new type already cached.
                OnBusinessRuleCheckSetType();
	        }
		}

        /// <summary>
        /// Read-only flag computed by the server and fetched on every read; the retry loop is the
        /// same as in the other Model(false) getters.
        /// </summary>
        [Model(false)]
        public bool IsAnyFeederOnBlockedTrack
        {
            get
            {
                bool returnValue = false;
                int i = 0;
                while (i < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            continue;
                        }

                        // The result is stored only when the call returns; a failed attempt leaves
                        // returnValue at false for the next iteration.
                        returnValue = GetChannel().get_IsAnyFeederOnBlockedTrack_Long(OID_Long);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                    }
                    catch (Exception exception)
                    {
                        Logger.DoLog("Table:bool IsAnyFeederOnBlockedTrack: Got exception!", Logger.LogLevel.Error, exception);
                        throw;
                    }
                }

                return returnValue;
            }
        }

        /// <summary>
        /// Server-computed feeder count, fetched on every read with the same retry loop and no
        /// caching.
        /// </summary>
        [Model(false)]
        public int CountOfFeedersOnTable
        {
            get
            {
                // Starting value returned when no attempt succeeds, the same number a table
                // without feeders would report.
                int returnValue = 0;
                int i = 0;
                while (i < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            continue;
                        }

                        // Each access is a remote call, so reading this in a loop costs one round
                        // trip per read.
                        returnValue = GetChannel().get_CountOfFeedersOnTable_Long(OID_Long);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                    }
                    catch (Exception exception)
                    {
                        Logger.DoLog("Table:int CountOfFeedersOnTable: Got exception!", Logger.LogLevel.Error, exception);
                        throw;
                    }
                }

                return returnValue;
            }
        }
	}
}
