/*
 * Acts as the client-side proxy for a non-server object with two cached values, a board display
 * path and a produced board side, which live in local fields and are mirrored on a remote service
 * reached through a channel from SessionManager. Public constructors ask the service to create the
 * object, with or without seed values, and pass the returned data contract to LoadData, which
 * resolves the OID, registers the instance in the session's object cache and copies the fields.
 * Property setters write to the service first, then record the old value with RollbackManager and
 * update the field. IUndo.Undo swaps a recorded value back in, and ProcessUpdateNotification
 * applies versioned changes pushed from the server. Each remote call shown runs in the same retry
 * loop, bounded by SessionInstance.MaxNumberOfRetryAttempts, while the find and child-gathering
 * methods check this object's own OID and leave the rest to custom hooks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing.Design;
using System.IO;
using System.Net.Sockets;
using System.Runtime.Serialization;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Exceptions;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Operations;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Editors;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    // ==================================================================================
    
    [Serializable]
    
    public sealed class NextManufacturedBoardArrayData
        : NonServerObjectBase
        , IDeserializationCallback
        , IProxy
        , IUndo
    {
        /// <summary>
        /// Local copy of the display path. The empty initial value gives the setter's Equals call
        /// an instance to run on before the first load. LoadData, update notifications and Undo all
        /// overwrite it.
        /// </summary>
        string _fieldBoardDisplayPath = "";
        /// <summary>
        /// Local copy of the produced side, Top until LoadData, an update notification or Undo
        /// replaces it. It travels to the server as an int and LoadData casts the int back to the
        /// enum.
        /// </summary>
        BoardSide _fieldBoardSideProduced = BoardSide.Top;
        // --------------------------------------------------------------------------------
        // --------------------------------------------------------------------------------

        /// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.ServerException">Thrown if any server exception occurs</exception>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use NextManufacturedBoardArrayData(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public NextManufacturedBoardArrayData(string strBoardDisplayPath, Nullable<BoardSide> objBoardSideProduced)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting NextManufacturedBoardArrayData(strBoardDisplayPath,(DataContractBizTypes.BoardSide)(int)objBoardSideProduced)");
            }

            // The transaction scope wraps the whole create. Commit runs once the loop ends,
            // whether it ended by success or by running out of retries. A rethrown exception from
            // the general catch leaves the using block without reaching Commit.
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                // Retry counter, passed by ref so the helper methods can advance it. The loop
                // stops at the break after a successful call or once the counter reaches
                // MaxNumberOfRetryAttempts. If the limit comes first, no data is loaded and no
                // exception leaves the loop.
                int nAttempts = 0;
                while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // When the session marks the service as not alive and is not initializing,
                        // the remote call is not attempted. ForceCheckAlive receives the counter
                        // instead, and the loop comes round again so the call can be tried once
                        // the service is marked alive.
                        if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempts);
                        }
                        else
                        {
                            
                            // Builds the wire data contract for the seed values. It is a separate
                            // type from this proxy class despite the identical name, hence the
                            // fully qualified type name.
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedBoardArrayData data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedBoardArrayData();
                            
                            // A null path or a null side leaves the matching contract member
                            // untouched, so the server receives whatever value the contract
                            // already carries for it.
                            if (strBoardDisplayPath != null)
                            {
                                data.BoardDisplayPath = strBoardDisplayPath;
                            } 
                            
                            if (objBoardSideProduced != null)
                            {
                                // The enum is sent as its integer value. LoadData casts it back,
                                // so a side sent as 1 is stored again as (BoardSide)1.
                                data.BoardSideProduced_Int = (int)objBoardSideProduced;
                            } 
                            
                            // The contract returned by the server, not the constructor arguments,
                            // becomes the proxy's state, so the OID and the final field values
                            // come from the reply.
                            LoadData(GetChannel().CreateWithInitialData(data));
                            // Marking the service alive after a successful call lets later calls
                            // in this session take the direct branch instead of ForceCheckAlive.
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException comEx)
                    {
                        // Communication and socket failures are counted against the retry budget
                        // by HandleCommunicationError, and the loop continues. Both catches have
                        // to stand before the general catch below, since C# rejects a specific
                        // catch placed after a general one.
                        ReliableChannelHelper.HandleCommunicationError(ref nAttempts, comEx, SessionInstance);
                    }
                    catch (SocketException sockEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nAttempts, sockEx, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Any other exception is logged and rethrown with a bare throw, which
                        // keeps the original stack trace. No retry happens for these.
                        Logger.DoLog("NextManufacturedBoardArrayData(string strBoardDisplayPath,ProxyBizTypes.BoardSide? objBoardSideProduced): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                } // while


                scope.Commit();
            }

        } // constructor

        // --------------------------------------------------------------------------------

        /// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.ServerException">Thrown if any server exception occurs</exception>
        public NextManufacturedBoardArrayData(string strBoardDisplayPath, Nullable<BoardSide> objBoardSideProduced, Session session)
            : base(session)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting NextManufacturedBoardArrayData(strBoardDisplayPath,(DataContractBizTypes.BoardSide)(int)objBoardSideProduced)");
            }

            // Same create-with-seed sequence as the constructor above. Here the session argument
            // reaches the base constructor first, so SessionInstance, its retry limit and the
            // channel all belong to that session.
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                int nAttempts = 0;
                while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempts);
                        }
                        else
                        {
                            
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedBoardArrayData data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedBoardArrayData();
                            
                            if (strBoardDisplayPath != null)
                            {
                                data.BoardDisplayPath = strBoardDisplayPath;
                            } 
                            
                            if (objBoardSideProduced != null)
                            {
                                data.BoardSideProduced_Int = (int)objBoardSideProduced;
                            } 
                            
                            LoadData(GetChannel().CreateWithInitialData(data));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException comEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nAttempts, comEx, SessionInstance);
                    }
                    catch (SocketException sockEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nAttempts, sockEx, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("NextManufacturedBoardArrayData(string strBoardDisplayPath,ProxyBizTypes.BoardSide? objBoardSideProduced, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                } // while


                scope.Commit();
            }

        } // constructor

        // --------------------------------------------------------------------------------

        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // A deserialized instance carries no live session, so it is attached to the session
            // set aside for deserialization before the cache is touched below.
            SetSessionInstance(Session.InitializingSessionForDeserialization);

            // Only resource objects go into the static non-server cache, keyed by OID. When
            // _session is null, registration is skipped.
            if ((_session != null) && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID, this);
            }

            // Parent links are restored last, after the session has been set.
            SetParentsAfterDeserialization();
        }

        // --------------------------------------------------------------------------------

        /// <remarks>
        /// The description of the default constructor is: - This constructor only works when only connecting to one SPI adapter. Please use NextManufacturedBoardArrayData(ProxyArch.Session session) if you are connecting to more than one adapter.
        /// </remarks>
        
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.ServerException">Thrown if any server exception occurs</exception>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use NextManufacturedBoardArrayData(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public NextManufacturedBoardArrayData()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting NextManufacturedBoardArrayData()");
            }

            // Unlike the seeded constructors, the parameterless constructors call Create() with no
            // values and run without a TransactionScope. The retry loop and error handling are
            // otherwise the same.
            int nAttempts = 0;
            while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempts);
                    }
                    else
                    {
                        // Create returns a fresh data contract, and its values, including the OID,
                        // are loaded into this proxy.
                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (CommunicationException comEx)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nAttempts, comEx, SessionInstance);
                }
                catch (SocketException sockEx)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nAttempts, sockEx, SessionInstance);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("NextManufacturedBoardArrayData(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            } // while

        } // constructor

        // --------------------------------------------------------------------------------

        /// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.ServerException">Thrown if any server exception occurs</exception>
        public NextManufacturedBoardArrayData(Session session)
            : base(session)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting NextManufacturedBoardArrayData()");
            }

            int nAttempts = 0;
            while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempts);
                    }
                    else
                    {
                        // Same Create call as the parameterless constructor, but bound to the
                        // supplied session.
                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (CommunicationException comEx)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nAttempts, comEx, SessionInstance);
                }
                catch (SocketException sockEx)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nAttempts, sockEx, SessionInstance);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("NextManufacturedBoardArrayData(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            } // while

        } // constructor

        // --------------------------------------------------------------------------------

        internal NextManufacturedBoardArrayData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedBoardArrayData data, IObject parent, Session  session)
            : base(session)
        {
            // Wraps a data contract already received from the server, as a sub-object of parent.
            // This constructor passes true as SetParent's second argument, while the other
            // internal constructors pass false.
            SetParent(parent, true, true);
            LoadData(data);


            // Registration in the parent's sub-object cache is the last step, done once the object
            // is fully loaded.
            AddToServerObjectSubObjectCache(parent);
        }

        // --------------------------------------------------------------------------------

        internal NextManufacturedBoardArrayData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedBoardArrayData data, IObject parent, AssociationId aid, Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            // The association id is stored after LoadData. OnUpdatedAssociation later sends it to
            // the server as an int.
            _aid = aid;


            AddToServerObjectSubObjectCache(parent);
        }

        // --------------------------------------------------------------------------------

        internal NextManufacturedBoardArrayData(IObject parent, NotificationCreateSubObject notificationCreate, Session  session)
            : base(session, notificationCreate)
        {
            // Builds the proxy from a create notification instead of a data contract, so the base
            // constructor receives the notification and LoadData never runs on this path.
            SetParent(parent, false, true);
            // The object type is set explicitly because LoadData, which normally sets it, does not
            // run here.
            UpdateObjectType(ObjectType.NextManufacturedBoardArrayData);

            if (notificationCreate.NotificationUpdate != null)
            {
                // Property values bundled with the create notification go through the same
                // versioned update path as later update notifications.
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }

            // Marked loaded directly, since no LoadData call sets the flag on this path.
            IsLoaded = true;

            AddToServerObjectSubObjectCache(parent);
        }

        // --------------------------------------------------------------------------------

        internal NextManufacturedBoardArrayData(IObject parent, AssociationId aid, Session  session)
            : base(session)
        {
            // Creates a proxy for an association without any server data. The fields keep their
            // initial values (an empty path and Top) until notifications or a reload replace them.
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.NextManufacturedBoardArrayData);
            _aid = aid;

            IsLoaded = true;

            AddToServerObjectSubObjectCache(parent);
        }

        // --------------------------------------------------------------------------------

        internal override void LoadDataFromBase(ObjectBase data)
        {
            // The as cast yields null for any other contract type, and such data is ignored
            // without an error.
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedBoardArrayData dataContract
                = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedBoardArrayData;
            if (dataContract != null)
            {
                LoadData(dataContract);
            }
        }

        // --------------------------------------------------------------------------------

        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedBoardArrayData  data)
        {
            // The lock stops concurrent loads of the same instance from interleaving the field
            // writes and cache registrations below.
            lock(LockObject)
            {
                // A resource object that is already loaded is never reloaded, so Reload and later
                // server replies leave such instances unchanged.
                if (IsLoaded && IsResourceObject)
                    return;
                
                Logger.DoLog("Loading NextManufacturedBoardArrayData with OID: {0}", data.OID);

                // IsLoaded stays false for the whole load and is set true only at the end. If any
                // step throws, the flag remains false.
                IsLoaded = false;
                
                // Negative OIDs are looked up in the session's MapOids, and the contract is
                // rewritten when an entry exists. For example, if data.OID is -7 and MapOids holds
                // -7 -> 1042, SetOid receives 1042. With no entry, the object keeps -7.
                if (data.OID < 0)
                {
                    if (SessionInstance.MapOids.ContainsKey(data.OID))
                    {
                        data.OID = SessionInstance.MapOids[data.OID];
                    }
                }

                SetOid(data.OID);

                base.LoadData(data);
                
                // The instance goes into the newly-created non-server cache under the OID resolved
                // above. Resource objects are also added to the static cache a few lines later.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);

                _fieldBoardDisplayPath = data.BoardDisplayPath;
                // The side arrives in its integer wire form and is converted back to the enum.
                _fieldBoardSideProduced = (BoardSide)data.BoardSideProduced_Int;
                
                if (IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
                }
                
                UpdateObjectType(ObjectType.NextManufacturedBoardArrayData);
                // OnLoadDataComplete runs before IsLoaded becomes true, so the hook sees the
                // fields already filled while the object is not yet marked loaded.
                OnLoadDataComplete(data);


                IsLoaded = true;
            }
        }
        
        // --------------------------------------------------------------------------------

        /// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.ServerException">Thrown if any server exception occurs</exception>
        public override void Reload()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting NextManufacturedBoardArrayData.Reload()");
            }

            // Fetches the current contract from the server and passes it through LoadData. For a
            // resource object that is already loaded, LoadData returns early, so the fetched
            // values are dropped.
            int nAttempts = 0;
            while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempts);
                    }
                    else
                    {
                        // Every call that targets this object sends OID, ParentId and
                        // ServerObjectId together.
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedBoardArrayData data = GetChannel().Reload(OID, ParentId, ServerObjectId);
                        LoadData(data);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (CommunicationException comEx)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nAttempts, comEx, SessionInstance);
                }
                catch (SocketException sockEx)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nAttempts, sockEx, SessionInstance);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("NextManufacturedBoardArrayData.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            } // while

        } // Reload()

        // --------------------------------------------------------------------------------

        [RangeValue(200)]
        [DefaultValue("")]
        [Documentation("Display path of the board in the board array on the first conveyor to be produced next.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public string BoardDisplayPath
        {
            /// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.ServerException">Thrown if any server exception occurs</exception>
            get
            {
                return _fieldBoardDisplayPath;
            }
            
            /// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.ServerException">Thrown if any server exception occurs</exception>
            set
            {
                // Assigning the current value returns at once, with no server call and no rollback
                // entry. string.Equals compares ordinally, so a value that differs only in letter
                // case still goes to the server.
                if (_fieldBoardDisplayPath.Equals(value))
                    return;

                // The scope spans the whole retry loop. Commit is reached after a successful write
                // and also after the retry limit runs out, while a rethrown exception leaves the
                // block without it.
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int nAttempts = 0;
                    while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempts);
                            }
                            else
                            {
                                // The server is written first. If that call throws, neither the
                                // rollback record nor the local field changes.
                                GetChannel().set_BoardDisplayPath(OID, ParentId, ServerObjectId, value);
                                
                                // The old value is handed to RollbackManager under this property's
                                // id before the field is overwritten. IUndo.Undo switches on the
                                // same PropertyId.
                                RollbackManager.Set(_fieldBoardDisplayPath, PropertyId.NextManufacturedBoardArrayData_BoardDisplayPath, this);
                                _fieldBoardDisplayPath = value;
                                
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException comEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nAttempts, comEx, SessionInstance);
                        }
                        catch (SocketException sockEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nAttempts, sockEx, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("NextManufacturedBoardArrayData:string BoardDisplayPath: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    } // while


                    scope.Commit();
                }

            } // set
        } // BoardDisplayPath

        // --------------------------------------------------------------------------------

        [DefaultValue(BoardSide.Top)]
        [Documentation("Boardside of the board in the board array on the first conveyor to be produced next.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        public BoardSide BoardSideProduced
        {
            /// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.ServerException">Thrown if any server exception occurs</exception>
            get
            {
                return _fieldBoardSideProduced;
            }
            
            /// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.ServerException">Thrown if any server exception occurs</exception>
            set
            {
                // Enum values compare by value, so assigning the same side again does nothing.
                if (_fieldBoardSideProduced.Equals(value))
                    return;

                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int nAttempts = 0;
                    while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempts);
                            }
                            else
                            {
                                // Sent as an int, matching the _Int form used by the constructors
                                // and LoadData.
                                GetChannel().set_BoardSideProduced_Int(OID, ParentId, ServerObjectId, (int)value);
                                
                                // As with the path, the old side is recorded only after the server
                                // has accepted the new one.
                                RollbackManager.Set(_fieldBoardSideProduced, PropertyId.NextManufacturedBoardArrayData_BoardSideProduced, this);
                                _fieldBoardSideProduced = value;
                                
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException comEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nAttempts, comEx, SessionInstance);
                        }
                        catch (SocketException sockEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nAttempts, sockEx, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("NextManufacturedBoardArrayData:ProxyBizTypes.BoardSide BoardSideProduced: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    } // while


                    scope.Commit();
                }

            } // set
        } // BoardSideProduced

        // --------------------------------------------------------------------------------

        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public ObjectServerType TypeOfBoard
        {
            /// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.ServerException">Thrown if any server exception occurs</exception>
            get
            {
                // TypeOfBoard has no local field, so every read is a server round trip. If the
                // retry limit is reached without success, the getter returns ObjectServerType.Null
                // rather than throwing.
                ObjectServerType tempResult = ObjectServerType.Null;
                int nAttempts = 0;
                while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempts);
                        }
                        else
                        {
                            // The integer returned by the server is cast directly to
                            // ObjectServerType.
                            tempResult = (ObjectServerType)GetChannel().get_TypeOfBoard_Int(OID, ParentId, ServerObjectId);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException comEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nAttempts, comEx, SessionInstance);
                    }
                    catch (SocketException sockEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nAttempts, sockEx, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("NextManufacturedBoardArrayData:Proxy.Types.ObjectServerType TypeOfBoard: Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                } // while

                return tempResult;
            }
            
            /// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.ServerException">Thrown if any server exception occurs</exception>
            set
            {
                // Unlike the two cached properties, this setter has no equality check and records
                // nothing with RollbackManager, so IUndo.Undo has no entry for it.
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int nAttempts = 0;
                    while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempts);
                            }
                            else
                            {
                                // Only the server changes here, since there is no local copy of
                                // this value to update.
                                GetChannel().set_TypeOfBoard_Int(OID, ParentId, ServerObjectId, (int)value);
                                
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException comEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nAttempts, comEx, SessionInstance);
                        }
                        catch (SocketException sockEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nAttempts, sockEx, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("NextManufacturedBoardArrayData:Proxy.Types.ObjectServerType TypeOfBoard: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    } // while


                    scope.Commit();
                }

            } // set
        } // TypeOfBoard

        // --------------------------------------------------------------------------------

        protected override void OnUpdatedAssociation()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting NextManufacturedBoardArrayData.OnUpdatedAssociation()");
            }

            // Reports the stored association id to the server inside the same retry loop as the
            // property calls.
            int nAttempts = 0;
            while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempts);
                    }
                    else
                    {
                        // The association id is sent as its integer value.
                        GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, (int)_aid);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (CommunicationException comEx)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nAttempts, comEx, SessionInstance);
                }
                catch (SocketException sockEx)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nAttempts, sockEx, SessionInstance);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("NextManufacturedBoardArrayData.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            } // while

        } // OnUpdatedAssociation()

        // --------------------------------------------------------------------------------

        private INextManufacturedBoardArrayData GetChannel()
        {
            // Each remote operation asks SessionManager for the channel, keyed by the contract
            // name and this object's session. No channel is stored on the instance.
            return (INextManufacturedBoardArrayData)SessionManager.GetChannel<INextManufacturedBoardArrayData>("INextManufacturedBoardArrayData", SessionInstance);
        }

        // --------------------------------------------------------------------------------

        object IProxy.GetProxy()
        {
            // IProxy.GetProxy hands out the raw service channel, which bypasses this class's retry
            // loop and local fields.
            return GetChannel();
        }

        // --------------------------------------------------------------------------------

        internal override void ProcessCreateNotification(NotificationCreateSubObject  notificationCreate)
        {
            // The AID is read and switched on, but the switch has only a default case, so every
            // create notification ends with the custom hook below.
            AssociationId aid = (AssociationId)notificationCreate.AID_Int;
            switch (aid)
            {
                default:
                    break;
            } // switch

            // custom code:
            OnCustomProcessCreateNotification(notificationCreate);
        }

        // --------------------------------------------------------------------------------

        internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
        {
            // custom code:
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        // --------------------------------------------------------------------------------

        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            // Update my own properties
            foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                // Packets are applied in the order received, and each packet's own version is
                // passed along with its value.
                int nVersion = packet.Version;

                // Only the two locally cached properties are handled here. Every other property id
                // goes to OnCustomProcessUpdateNotification.
                switch ((PropertyId)packet.PropertyId_Int)
                {
                    case PropertyId.NextManufacturedBoardArrayData_BoardDisplayPath:
                        // The cached field is passed by ref, so the update is written straight
                        // into it. Server-pushed changes make no RollbackManager entry.
                        SetVersionAndUpdate<string>(PropertyId.NextManufacturedBoardArrayData_BoardDisplayPath, nVersion, ref _fieldBoardDisplayPath, (string)packet.NewValue);
                        break;
                    case PropertyId.NextManufacturedBoardArrayData_BoardSideProduced:
                        SetVersionAndUpdate<BoardSide>(PropertyId.NextManufacturedBoardArrayData_BoardSideProduced, nVersion, ref _fieldBoardSideProduced, (BoardSide)packet.NewValue);
                        break;
                    default:
                        // custom code:
                        OnCustomProcessUpdateNotification(packet);
                        break;
                } // inner switch
            } // foreach

        } // InternalProcessUpdateNotification(SPINotificationUpdate  notificationUpdate)

        // --------------------------------------------------------------------------------

        /// This method is used to find a contained object, based on its OID.
        public override IObject FindObject(int nOid)
        {
            // The public find and child-gathering methods wrap their Internal variants with
            // logging. Only the start message checks IsDebugEnabled; the finally blocks log every
            // time.
            IObject result = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting NextManufacturedBoardArrayData[{1}]:FindObject({0})", nOid, OID);
            }

            try
            {
                result = InternalFindObject(nOid);
            }
            catch(Exception ex)
            {
                Logger.DoLog("NextManufacturedBoardArrayData.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // Because this runs in finally, a thrown exception leaves result null and also
                // produces the "did not find" message before the exception propagates.
                if (result != null)
                {
                    Logger.DoLog("NextManufacturedBoardArrayData[{2}].FindObject({0}) found object type: {1}", nOid, result.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("NextManufacturedBoardArrayData[{1}].FindObject({0}) did not find Object", nOid, OID);
                }
            }

            return result;

        } // FindObject(int nOid)

        // --------------------------------------------------------------------------------

        /// This method is used to find a contained object deeply, based on its OID.
        public override IObject FindObjectDeep(int nOid)
        {
            IObject result = null;
            
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting NextManufacturedBoardArrayData[{1}]:FindObjectDeep({0})", nOid, OID);
            }
            try
            {
                // Same wrapper shape as FindObject, around InternalFindObjectDeep.
                result = InternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("NextManufacturedBoardArrayData.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (result != null)
                {
                    Logger.DoLog("NextManufacturedBoardArrayData[{2}].FindObjectDeep({0}) found object type: {1}", nOid, result.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("NextManufacturedBoardArrayData[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
                }
            }


            return result;
        } // FindObjectDeep(int nOid)

        // --------------------------------------------------------------------------------

        /// This method is used to get all children of an object, independent of their aggregation characteristics.
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // A null dictionary is rejected before anything else, because the finally block below
            // reads its Count.
            if (dictServerObjects == null)
                throw new ArgumentNullException("dictServerObjects");

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting NextManufacturedBoardArrayData[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);
            }
            try
            {

                InternalGetChildServerObjects( bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch(Exception ex)
            {
                Logger.DoLog("NextManufacturedBoardArrayData.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // The count logged is the dictionary's total size after the call, including any
                // entries the caller had already put in.
                Logger.DoLog("NextManufacturedBoardArrayData[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
            }
        } // GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)

        // --------------------------------------------------------------------------------

        /// This method is used to get all children of an object, independent of their aggregation characteristics.

        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // Rejected up front, since InternalGetChildSubObjects adds to the list without
            // checking it.
            if (childObjects == null)
                throw new ArgumentNullException("childObjects");

            try
            {

                InternalGetChildSubObjects(childObjects);
            }
            catch(Exception ex)
            {
                Logger.DoLog("NextManufacturedBoardArrayData.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        // --------------------------------------------------------------------------------

        /// This method is used to find a contained ServerObject, based on its object id.
        public override IObject FindServerObject(int nServerObjectId)
        {
            IObject result = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting NextManufacturedBoardArrayData[{1}]:FindServerObject({0})", nServerObjectId, OID);
            }

            try
            {
                // No own-id check is made for server object ids; InternalFindServerObject leaves
                // the lookup entirely to its custom hook.
                result = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("NextManufacturedBoardArrayData.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (result != null)
                {
                    Logger.DoLog("NextManufacturedBoardArrayData[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, result.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("NextManufacturedBoardArrayData[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
                }
            }

            return result;

        }

        // --------------------------------------------------------------------------------

        public override bool IsReferencedInHierarchy(int nOid)
        {
            bool result = false;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting NextManufacturedBoardArrayData[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
            }

            try
            {
                // Same wrapper shape again; the boolean result is logged from finally and is false
                // if an exception was thrown.
                result = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("NextManufacturedBoardArrayData.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("NextManufacturedBoardArrayData[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, result, OID);
            }

            return result;
        }

        // --------------------------------------------------------------------------------

        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first UndoProperty of the operation is read, and any further entries are
            // not looked at here.
            UndoProperty undoProp = operation[0];
            PropertyId id = undoProp.Id;
            object    value = undoProp.Value;
            // The recorded value is written straight into the field, with no server call,
            // transaction or new rollback entry. For example, after the setter changed the path
            // from "A" to "B", undo puts "A" back locally.
            switch (id)
            {
                case PropertyId.NextManufacturedBoardArrayData_BoardDisplayPath:
                    // The log shows the current value next to the one being restored, written
                    // before the field changes.
                    Logger.DoLog("Object [" + ObjectTypeName + "] " + 
                                  "OID [" + OID + "] " + 
                                  "PropertyId [" + id + "] " + 
                                  "Value ] [" + _fieldBoardDisplayPath + "] " +
                                  "Orig Value = [" + value + "].", "Undo");

                    object   oldVal_BoardDisplayPath = _fieldBoardDisplayPath;
                    _fieldBoardDisplayPath = (string)value;
                    value = oldVal_BoardDisplayPath;
                    break;
                case PropertyId.NextManufacturedBoardArrayData_BoardSideProduced:
                    Logger.DoLog("Object [" + ObjectTypeName + "] " + 
                                  "OID [" + OID + "] " + 
                                  "PropertyId [" + id + "] " + 
                                  "Value ] [" + _fieldBoardSideProduced + "] " +
                                  "Orig Value = [" + value + "].", "Undo");

                    // Same swap for the side, with the recorded object unboxed to BoardSide.
                    object   oldVal_BoardSideProduced = _fieldBoardSideProduced;
                    _fieldBoardSideProduced = (BoardSide)value;
                    value = oldVal_BoardSideProduced;
                    break;
                default:
                    // reset custom property by calling OnCustomUndo
                    value = (object)OnCustomUndo(id, value);
                    break;
            } // switch

        } // Undo(UndoOperation operation)

        // --------------------------------------------------------------------------------

        /// This method is used to find a contained object, based on its OID.
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.ServerException">Thrown if any server exception occurs.</exception>
        public override IObject InternalFindObject(int nOid)
        {
            IObject result;
            try
            {
                // A match on this instance's own OID returns the instance itself. No child lookup
                // is coded in this class, so any other OID is resolved only by the custom hook.
                if (OID == nOid)
                {
                    return this;
                }

                // custom code:
                result = OnInternalFindObject(nOid);

                return result;
            }
            catch (Exception ex)
            {
                // Exceptions are logged here and again by the public wrapper that calls this
                // method, then rethrown each time.
                Logger.DoLog("NextManufacturedBoardArrayData.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        // --------------------------------------------------------------------------------

        /// This method is used to find a contained object deeply, based on its OID.
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.ServerException">Thrown if any server exception occurs.</exception>
        public override IObject InternalFindObjectDeep(int nOid)
        {
            try
            {
                IObject result = null;
                // The deep search has the same shape as InternalFindObject: this object first,
                // then the custom deep hook.
                if(OID == nOid)
                {
                    return this;
                }

                // custom code:
                result = OnInternalFindObjectDeep(nOid);

                return result;

            }
            catch (Exception ex)
            {
                Logger.DoLog("NextManufacturedBoardArrayData.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        // --------------------------------------------------------------------------------


        /// This method is used to find a contained ServerObject, based on its object id.
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.ServerException">Thrown if any server exception occurs.</exception>
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            try
            {
                // There is no own-id check for server object ids; the custom hook alone produces
                // the result.
                IObject result = null;

                // custom code:
                result = OnInternalFindServerObject(nServerObjectId);

                return result;
            }
            catch(Exception ex)
            {
                Logger.DoLog("NextManufacturedBoardArrayData.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        // --------------------------------------------------------------------------------


        /// This method is used to get all children of an object, independent of their aggregation characteristics.
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // nHierarchyLevel is a value parameter, so the increment affects only what is
                // passed down. Called with level 2, the hook receives 3, and the caller's variable
                // stays at 2.
                nHierarchyLevel++;

                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);

            }
            catch(Exception ex)
            {
                Logger.DoLog("NextManufacturedBoardArrayData.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        } // InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)

        // --------------------------------------------------------------------------------

        /// This method is used to get all children of an object, independent of their aggregation characteristics.
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // This object adds itself before the hook adds anything, so when the caller passes
                // an empty list, this instance is its first entry.
                childObjects.Add(this);

                // custom code:
                OnInternalGetChildSubObjects(childObjects);
            }
            catch(Exception ex)
            {
                Logger.DoLog("NextManufacturedBoardArrayData.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        // --------------------------------------------------------------------------------

        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            bool result = false;

            try
            {
                // Returns true as soon as the queried OID is this object's own. Otherwise the
                // custom hook decides.
                if (OID == nOid)
                {
                    result = true;
                    return result;
                }

                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("NextManufacturedBoardArrayData.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

    } // NextManufacturedBoardArrayData

    // ==================================================================================

    // ==================================================================================


} // namespace
