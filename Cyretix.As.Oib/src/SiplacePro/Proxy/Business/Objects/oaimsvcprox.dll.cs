/*
 * Keeps a local proxy for one rectangle fiducial shape whose property values live on a remote
 * service, and keeps the two in step. Each public constructor asks the service channel to create
 * the object and then loads the returned data through LoadData. Each property setter first sends
 * the new value to the service, then records the old value with RollbackManager, and only then
 * changes the local field. Server notifications come in through ProcessUpdateNotification, and
 * IUndo.Undo restores a recorded value later. Every remote call runs under LockObject in the same
 * retry loop, which is bounded by the session's MaxNumberOfRetryAttempts and gives connection
 * errors to ReliableChannelHelper.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    using System;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    using System.Collections.Generic;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Policy;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Data;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Data.Interfaces;

    /// <summary>
    /// The class is marked serializable and implements IDeserializationCallback, so its private
    /// fields are serialized and the session link is restored once deserialization finishes. IUndo
    /// lets recorded property changes be reverted without calling the service.
    /// </summary>
    [global::System.Serializable()]
    public sealed class FidShapeRectangle : NonServerObjectBase, global::System.Runtime.Serialization.IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo {
        /// <summary>
        /// The next thirteen fields cache the property values. The setters and LoadData write them,
        /// and so do the notification and undo paths; every getter returns them without calling the
        /// service.
        /// </summary>
        private bool _fieldOpen;
        /// <summary>
        /// System.Drawing.Color is a struct, so before any load this field holds default(Color),
        /// the empty color, not null.
        /// </summary>
        private global::System.Drawing.Color _fieldColor;
        private double _fieldOffsetX;
        private double _fieldOffsetY;
        private double _fieldRounding;
        private bool _fieldNotch;
        /// <summary>
        /// Field initializers run before any constructor body, so these non-zero defaults are
        /// present until the first LoadData overwrites every field from the server data.
        /// </summary>
        private bool _fieldFeatureIsBright = true;
        /// <summary>
        /// The initial value 0.3 matches the DefaultValue attribute on Width. Setting Width to 0.3
        /// before a load therefore returns early and makes no service call.
        /// </summary>
        private double _fieldWidth = 0.3;
        /// <summary>
        /// The initial value 1.6 matches the DefaultValue attribute on Length.
        /// </summary>
        private double _fieldLength = 1.6;
        /// <summary>
        /// This default and the next four match the DefaultValue attributes on SizeTolX, SizeTolY,
        /// Thickness and ThicknessTol.
        /// </summary>
        private double _fieldSizeTolX = 0.2;
        private double _fieldSizeTolY = 0.05;
        private double _fieldThickness = 0.1;
        private double _fieldThicknessTol = 0.01;

        /// <summary>
        /// This constructor does not chain to a base constructor that takes a session, so
        /// SessionInstance comes from whatever the parameterless base constructor sets up.
        /// </summary>
        [global::System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use FidShapeRectangle(" +
            "ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public FidShapeRectangle(
                    global::System.Nullable<bool> bFeatureIsBright,
                    global::System.Nullable<double> dWidth,
                    global::System.Nullable<double> dLength,
                    global::System.Nullable<double> dSizeTolX,
                    global::System.Nullable<double> dSizeTolY,
                    global::System.Nullable<bool> bOpen,
                    global::System.Nullable<double> dThickness,
                    global::System.Nullable<double> dThicknessTol,
                    global::System.Nullable<global::System.Drawing.Color> objColor,
                    global::System.Nullable<double> dOffsetX,
                    global::System.Nullable<double> dOffsetY,
                    global::System.Nullable<double> dRounding) {
            // The start message is built and written only when debug logging is on. The error
            // message in the catch below is logged at every level.
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting FidShapeRectangle(bFeatureIsBright,dWidth,dLength,dSizeTolX,dSizeTolY,bOp" +
                        "en,dThickness,dThicknessTol,objColor,dOffsetX,dOffsetY,dRounding)");

            // The scope wraps the whole creation. When an exception leaves the loop, Commit below
            // is skipped and the scope is disposed without it.
            using(TransactionScope transactionScope = new TransactionScope(SessionInstance)) {
                // The counter is local, so every construction starts with the full retry budget
                // from the session.
                int nRetryAttempt = 0;
                // Holding LockObject across all attempts means other threads that use this
                // object's lock wait until the creation finishes or fails.
                lock(LockObject) {
                    // The loop ends in one of three ways: a successful break, the counter reaching
                    // MaxNumberOfRetryAttempts, or an exception rethrown from the last catch.
                    while(nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts) {
                        try {
                            // When the session marks the service as down, and it is not in its
                            // initializing phase, no call is tried. The helper gets the counter by
                            // ref, so it can count this check as an attempt before the loop tests
                            // the limit again.
                            if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                // After this call, continue goes back to the loop condition and
                                // skips the creation code, so the helper decides whether the next
                                // pass tries the service.
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                                continue;
                            }
                            // A new contract data object is built on each attempt. A retry after a
                            // communication error therefore starts from a fresh instance rather
                            // than one half-filled by the failed attempt.
                            global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeRectangle dataObj = new global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeRectangle();
                            // Each nullable argument is copied only when it has a value. A null
                            // argument leaves the data object's own default for that property, so
                            // callers can pass null for anything they do not want to set. Notch
                            // has no parameter here and is taken only from the server's reply.
                            if(bFeatureIsBright.HasValue) {
                                dataObj.FeatureIsBright = bFeatureIsBright.Value;
                            }
                            if(dWidth.HasValue) {
                                dataObj.Width = dWidth.Value;
                            }
                            if(dLength.HasValue) {
                                dataObj.Length = dLength.Value;
                            }
                            if(dSizeTolX.HasValue) {
                                dataObj.SizeTolX = dSizeTolX.Value;
                            }
                            if(dSizeTolY.HasValue) {
                                dataObj.SizeTolY = dSizeTolY.Value;
                            }
                            if(bOpen.HasValue) {
                                dataObj.Open = bOpen.Value;
                            }
                            if(dThickness.HasValue) {
                                dataObj.Thickness = dThickness.Value;
                            }
                            if(dThicknessTol.HasValue) {
                                dataObj.ThicknessTol = dThicknessTol.Value;
                            }
                            if(objColor.HasValue) {
                                dataObj.Color = objColor.Value;
                            }
                            if(dOffsetX.HasValue) {
                                dataObj.OffsetX = dOffsetX.Value;
                            }
                            if(dOffsetY.HasValue) {
                                dataObj.OffsetY = dOffsetY.Value;
                            }
                            if(dRounding.HasValue) {
                                dataObj.Rounding = dRounding.Value;
                            }
                            // The service creates the object from the initial data, and its reply
                            // goes through LoadData. That reply, not the arguments, sets the OID
                            // and the cached fields, including any value the server changed or
                            // defaulted.
                            LoadData(GetChannel().CreateWithInitialData(dataObj));
                            // A successful call marks the service as alive again, so later calls
                            // in this session skip the ForceCheckAlive branch.
                            SessionInstance.IsServiceAlive = true;
                            break;
                        } catch(global::System.ServiceModel.CommunicationException commEx) {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, commEx, SessionInstance);
                        } catch(global::System.Net.Sockets.SocketException socketEx) {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, socketEx, SessionInstance);
                        } catch(Exception e) {
                            Logger.DoLog("FidShapeRectangle(bool? bFeatureIsBright,double? dWidth,double? dLength,double? dSizeTolX" +
                                        ",double? dSizeTolY,bool? bOpen,double? dThickness,double? dThicknessTol,System.Draw" +
                                        "ing.Color? objColor,double? dOffsetX,double? dOffsetY,double? dRounding): Got exce" +
                                        "ption!", Logger.LogLevel.Error, e);
                            // A bare throw keeps the original stack trace for the caller.
                            throw;
                        }
                    }
                }
                // Commit is reached only if no exception left the loop, whether the loop ended by
                // break or by the counter reaching its limit.
                transactionScope.Commit();
            }
        }

        /// <summary>
        /// This is the main creation overload: the base gets the given session, so every remote
        /// call below uses that session's channel, lock and retry settings instead of a global one.
        /// </summary>
        public FidShapeRectangle(
                    global::System.Nullable<bool> bFeatureIsBright,
                    global::System.Nullable<double> dWidth,
                    global::System.Nullable<double> dLength,
                    global::System.Nullable<double> dSizeTolX,
                    global::System.Nullable<double> dSizeTolY,
                    global::System.Nullable<bool> bOpen,
                    global::System.Nullable<double> dThickness,
                    global::System.Nullable<double> dThicknessTol,
                    global::System.Nullable<global::System.Drawing.Color> objColor,
                    global::System.Nullable<double> dOffsetX,
                    global::System.Nullable<double> dOffsetY,
                    global::System.Nullable<double> dRounding,
                    global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session) {
            // The debug text is the same as in the obsolete overload. Only the error message in
            // the catch below names the session parameter, which tells the two apart in the logs.
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting FidShapeRectangle(bFeatureIsBright,dWidth,dLength,dSizeTolX,dSizeTolY,bOp" +
                        "en,dThickness,dThicknessTol,objColor,dOffsetX,dOffsetY,dRounding)");

            // The scope is built on SessionInstance, which the base constructor has already set
            // from the session argument.
            using(TransactionScope transactionScope = new TransactionScope(SessionInstance)) {
                int nRetryAttempt = 0;
                lock(LockObject) {
                    while(nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts) {
                        try {
                            if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                                continue;
                            }
                            // As in the other overload, a fresh data object is built on each pass,
                            // and null arguments leave the contract defaults in place.
                            global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeRectangle dataObj = new global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeRectangle();
                            if(bFeatureIsBright.HasValue) {
                                dataObj.FeatureIsBright = bFeatureIsBright.Value;
                            }
                            if(dWidth.HasValue) {
                                dataObj.Width = dWidth.Value;
                            }
                            if(dLength.HasValue) {
                                dataObj.Length = dLength.Value;
                            }
                            if(dSizeTolX.HasValue) {
                                dataObj.SizeTolX = dSizeTolX.Value;
                            }
                            if(dSizeTolY.HasValue) {
                                dataObj.SizeTolY = dSizeTolY.Value;
                            }
                            if(bOpen.HasValue) {
                                dataObj.Open = bOpen.Value;
                            }
                            if(dThickness.HasValue) {
                                dataObj.Thickness = dThickness.Value;
                            }
                            if(dThicknessTol.HasValue) {
                                dataObj.ThicknessTol = dThicknessTol.Value;
                            }
                            if(objColor.HasValue) {
                                dataObj.Color = objColor.Value;
                            }
                            if(dOffsetX.HasValue) {
                                dataObj.OffsetX = dOffsetX.Value;
                            }
                            if(dOffsetY.HasValue) {
                                dataObj.OffsetY = dOffsetY.Value;
                            }
                            if(dRounding.HasValue) {
                                dataObj.Rounding = dRounding.Value;
                            }
                            // LoadData holds LockObject as well. Because the lock is already held
                            // here and C# monitors are re-entrant, the nested lock does not block.
                            LoadData(GetChannel().CreateWithInitialData(dataObj));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        } catch(global::System.ServiceModel.CommunicationException commEx) {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, commEx, SessionInstance);
                        } catch(global::System.Net.Sockets.SocketException socketEx) {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, socketEx, SessionInstance);
                        } catch(Exception e) {
                            Logger.DoLog("FidShapeRectangle(bool? bFeatureIsBright,double? dWidth,double? dLength,double? dSizeTolX" +
                                        ",double? dSizeTolY,bool? bOpen,double? dThickness,double? dThicknessTol,System.Draw" +
                                        "ing.Color? objColor,double? dOffsetX,double? dOffsetY,double? dRounding, ProxyArch" +
                                        ".Session session): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                }
                // Commit is skipped only when an exception is rethrown from inside the loop.
                transactionScope.Commit();
            }
        }

        /// <summary>
        /// Passes default(double?), that is null, for rounding, so Rounding keeps the data object's
        /// default and then whatever value the server returns.
        /// </summary>
        [global::System.Obsolete("Please use FidShapeRectangle(bool? bFeatureIsBright,double? dWidth,double? dLength,dou" +
            "ble? dSizeTolX,double? dSizeTolY,bool? bOpen,double? dThickness,double? dThickne" +
            "ssTol,System.Drawing.Color? objColor,double? dOffsetX,double? dOffsetY, double? " +
            "dRounding, ProxyArch.Session session) instead!")]
        public FidShapeRectangle(
                    global::System.Nullable<bool> bFeatureIsBright,
                    global::System.Nullable<double> dWidth,
                    global::System.Nullable<double> dLength,
                    global::System.Nullable<double> dSizeTolX,
                    global::System.Nullable<double> dSizeTolY,
                    global::System.Nullable<bool> bOpen,
                    global::System.Nullable<double> dThickness,
                    global::System.Nullable<double> dThicknessTol,
                    global::System.Nullable<global::System.Drawing.Color> objColor,
                    global::System.Nullable<double> dOffsetX,
                    global::System.Nullable<double> dOffsetY,
                    global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                this(bFeatureIsBright, dWidth, dLength, dSizeTolX, dSizeTolY, bOpen, dThickness, dThicknessTol, objColor, dOffsetX, dOffsetY, default(global::System.Nullable<double>), session) {
        }
        
        /// <summary>
        /// Chains twice in effect: it sends null rounding and Session.CurrentSession to the main
        /// overload, so it acts like the session overload bound to the current global session.
        /// </summary>
        [global::System.Obsolete("Please use FidShapeRectangle(bool? bFeatureIsBright,double? dWidth,double? dLength,dou" +
            "ble? dSizeTolX,double? dSizeTolY,bool? bOpen,double? dThickness,double? dThickne" +
            "ssTol,System.Drawing.Color? objColor,double? dOffsetX,double? dOffsetY, double? " +
            "dRounding, ProxyArch.Session session) instead!")]
        public FidShapeRectangle(
                    global::System.Nullable<bool> bFeatureIsBright,
                    global::System.Nullable<double> dWidth,
                    global::System.Nullable<double> dLength,
                    global::System.Nullable<double> dSizeTolX,
                    global::System.Nullable<double> dSizeTolY,
                    global::System.Nullable<bool> bOpen,
                    global::System.Nullable<double> dThickness,
                    global::System.Nullable<double> dThicknessTol,
                    global::System.Nullable<global::System.Drawing.Color> objColor,
                    global::System.Nullable<double> dOffsetX,
                    global::System.Nullable<double> dOffsetY) : 
                this(bFeatureIsBright, dWidth, dLength, dSizeTolX, dSizeTolY, bOpen, dThickness, dThicknessTol, objColor, dOffsetX, dOffsetY, default(global::System.Nullable<double>), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.CurrentSession) {
        }

        /// <summary>
        /// Specialzed IDeserializationCallback OnDeserialization method.
        /// </summary>
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender) {
            // The session is not serialized with the object, so it is replaced with the session
            // the framework marks for deserialization before anything that needs SessionInstance
            // runs.
            SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);

            // Only resource objects with a session are registered. The object goes into the static
            // non-server cache under its restored OID, the same cache LoadData uses for resource
            // objects.
            if(_session != null && IsResourceObject) {
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }

            // Parent links are restored last, after the session and cache entry are in place.
            SetParentsAfterDeserialization();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        [global::System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use FidShapeRectangle(" +
            "ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public FidShapeRectangle() {
            // This parameterless constructor sends no initial data and uses no TransactionScope,
            // unlike the overloads that take initial values.
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting FidShapeRectangle()");

            // The retry counter and loop follow the same rules as in the other constructors.
            int nRetryAttempt = 0;
            lock(LockObject) {
                while(nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts) {
                    try {
                        if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                            continue;
                        }
                        // Create takes no arguments, so all starting values, including the OID,
                        // come from the server's reply through LoadData.
                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        // Success leaves the constructor with return, which also leaves the loop
                        // and releases the lock.
                        return;
                    } catch(global::System.ServiceModel.CommunicationException commEx) {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, commEx, SessionInstance);
                    } catch(global::System.Net.Sockets.SocketException socketEx) {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, socketEx, SessionInstance);
                    } catch(Exception e) {
                        Logger.DoLog("FidShapeRectangle(): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public FidShapeRectangle(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session) {
            // The debug text shows the parameterless signature even though this overload takes a
            // session. Only the error message below names the session.
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting FidShapeRectangle()");

            int nRetryAttempt = 0;
            lock(LockObject) {
                while(nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts) {
                    try {
                        if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                            continue;
                        }
                        // This is the same server-side create as the parameterless overload, but
                        // through the channel of the session passed in.
                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        return;
                    } catch(global::System.ServiceModel.CommunicationException commEx) {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, commEx, SessionInstance);
                    } catch(global::System.Net.Sockets.SocketException socketEx) {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, socketEx, SessionInstance);
                    } catch(Exception e) {
                        Logger.DoLog("FidShapeRectangle(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Constructor for resource objects instantiated by the server
        /// </summary>
        internal FidShapeRectangle(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeRectangle data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session) {
            // The server has already supplied the data, so no remote call happens here. The parent
            // is set before LoadData so the loaded object is attached when the cache entries are
            // written.
            SetParent(parent, true, true);
            LoadData(data);
            // After loading, the object is also registered in the server object's sub-object cache
            // for the parent.
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Constructor for sub object resource object instantiated by the server
        /// </summary>
        internal FidShapeRectangle(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeRectangle data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session) {
            // Differs from the previous constructor in the second SetParent flag, which is false
            // here, and in storing the association id.
            SetParent(parent, false, true);
            LoadData(data);
            // _aid is stored after LoadData and is later sent by OnUpdatedAssociation as an int.
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Constructor for resource objects instantiated locally for create
        /// </summary>
        internal FidShapeRectangle(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session, notificationCreate) {
            // For objects created through a notification, the base constructor gets the
            // notification itself, and no data object is loaded.
            SetParent(parent, false, true);
            // The object type is set directly, because LoadData, which would normally set it, is
            // not called on this path.
            UpdateObjectType(ObjectType.FidShapeRectangle);
            // A create notification may carry property values in NotificationUpdate. They are
            // applied through the same packet switch that handles later server updates.
            if(notificationCreate.NotificationUpdate != null) {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            // IsLoaded is set only after the update packets are applied, so code that checks
            // IsLoaded does not see the object as ready while its fields are still being filled.
            IsLoaded = true;
            // The object is registered under the parent, as in the server-side constructors.
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Constructor for resource objects instantiated locally for create sub object
        /// </summary>
        internal FidShapeRectangle(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session) {
            // Creates an empty local sub-object. No data or notification is applied, so every
            // field keeps its initializer default.
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.FidShapeRectangle);
            // This is the only link to the association slot. OnUpdatedAssociation sends this value
            // later.
            _aid = aid;
            // Marked loaded at once even though nothing came from the server, so LoadData on a
            // resource object would return early afterwards.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Load object data.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data) {
            // The cast with as yields null for any other contract type, so data of the wrong type
            // is ignored quietly rather than throwing.
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeRectangle castData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeRectangle;
            if(castData != null) {
                LoadData(castData);
            }
        }

        /// <summary>
        /// Load object data.
        /// </summary>
        internal void LoadData(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeRectangle data) {
            // Loading holds the same lock as the remote calls, so a setter on another thread
            // cannot interleave with the field copies below.
            lock(LockObject) {
                // Resource objects load only once: after the first successful load, further calls
                // return at once and leave the cached values unchanged.
                if(IsLoaded && IsResourceObject) {
                    return;
                }
                // This is logged at the default level on every load, unlike the debug-only start
                // messages elsewhere.
                Logger.DoLog("Loading FidShapeRectangle with OID: {0}", data.OID_Long);
                IsLoaded = false; // avoid firing events while we load the data
                
                // replace temporary Oid, if required
                if(data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long)) {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }

                // SetOid runs before the base load and the cache entries, so all of them use the
                // final id.
                SetOid(data.OID_Long);
                // The base class loads its own share of the data before this class copies its
                // thirteen properties.
                base.LoadData(data);

                // The object is always entered into the newly created non-server cache under its
                // OID, whether it is a resource object or not.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
                // Every cached field is overwritten from the data, including Notch, which no
                // constructor parameter sets. No versions are compared here, unlike in
                // ProcessUpdateNotification.
                _fieldFeatureIsBright = data.FeatureIsBright;
                _fieldWidth = data.Width;
                _fieldLength = data.Length;
                _fieldSizeTolX = data.SizeTolX;
                _fieldSizeTolY = data.SizeTolY;
                _fieldOpen = data.Open;
                _fieldThickness = data.Thickness;
                _fieldThicknessTol = data.ThicknessTol;
                _fieldColor = data.Color;
                _fieldOffsetX = data.OffsetX;
                _fieldOffsetY = data.OffsetY;
                _fieldRounding = data.Rounding;
                _fieldNotch = data.Notch;
                // Resource objects also go into the static non-server cache. This cache is the one
                // the early return above relies on after the first load.
                if(IsResourceObject) {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }
                // Restoring the object type after loading keeps it correct even if the base load
                // changed it.
                UpdateObjectType(ObjectType.FidShapeRectangle);
                // Provide hook to implement customized code after load data is completed
                OnLoadDataComplete(data);

                // Setting IsLoaded at the end marks the load as complete. If an exception leaves
                // LoadData earlier, IsLoaded stays false.
                IsLoaded = true;
            }
        }

        /// <summary>
        /// Reload object data.
        /// </summary>
        public override void Reload() {
            // Reload works outside any TransactionScope, because it only reads and changes nothing
            // on the server.
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting FidShapeRectangle.Reload()");

            int nRetryAttempt = 0;
            lock(LockObject) {
                while(nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts) {
                    try {
                        if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                            continue;
                        }
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeRectangle data;
                        // The object is addressed by its own OID, its parent's id and the server
                        // object id, the same three keys every setter sends.
                        data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                        // For a resource object that is already loaded, LoadData returns at once,
                        // so the fetched data does not replace the cached fields.
                        LoadData(data);
                        SessionInstance.IsServiceAlive = true;
                        return;
                    } catch(global::System.ServiceModel.CommunicationException commEx) {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, commEx, SessionInstance);
                    } catch(global::System.Net.Sockets.SocketException socketEx) {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, socketEx, SessionInstance);
                    } catch(Exception e) {
                        Logger.DoLog("FidShapeRectangle.Reload(): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Attributes describe the property to the framework. Model(true) and the Primitive
        /// stereotype are read elsewhere; this getter and setter do not use them.
        /// </summary>
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Specifies if lead is brighter than background (contrast)")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [global::System.ComponentModel.DefaultValue(true)]
        public bool FeatureIsBright {
            // Reads the cached field without locking and without a service call.
            get {
                return _fieldFeatureIsBright;
            }
            // Each setter in this class follows the same pattern: it compares the new value with
            // the cache, calls the service inside a scope and the retry loop, records the old
            // value for rollback, and updates the cache only after the remote call succeeds.
            set {
                // Set value only if different from current value
                if(_fieldFeatureIsBright.Equals(value)) {
                    // Assigning the current value returns before any scope, lock or remote call,
                    // so such an assignment creates no rollback entry.
                    return;
                }
                // A separate scope is opened for each assignment. Inside a larger transaction, its
                // Commit is one step of that outer transaction.
                using(TransactionScope transactionScope = new TransactionScope(SessionInstance)) {
                    int nRetryAttempt = 0;
                    lock(LockObject) {
                        while(nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                                if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                                    continue;
                                }
                                // The remote call comes first. If it throws, the rollback entry
                                // and the field change below never happen, so the cache keeps the
                                // value the server still has.
                                GetChannel().set_FeatureIsBright_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                // The rollback manager gets the old field value, the property id
                                // and this object. IUndo.Undo later uses that id to pick the field
                                // to restore.
                                RollbackManager.Set(_fieldFeatureIsBright, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeRectangle_FeatureIsBright, this);
                                // The field changes only after the server accepted the value and
                                // the old value was recorded.
                                _fieldFeatureIsBright = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            } catch(global::System.ServiceModel.CommunicationException commEx) {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, commEx, SessionInstance);
                            } catch(global::System.Net.Sockets.SocketException socketEx) {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, socketEx, SessionInstance);
                            } catch(Exception e) {
                                Logger.DoLog("FidShapeRectangle:bool FeatureIsBright: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                    // Commit runs once per successful assignment. A rethrown exception skips it.
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// The RangeValue bounds of 0 to 300 are metadata only. This setter does not check them and
        /// sends the value as given.
        /// </summary>
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Width")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 300)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [global::System.ComponentModel.DefaultValue(0.3)]
        public double Width {
            // Returns the cached width, which starts at 0.3 until the first load.
            get {
                return _fieldWidth;
            }
            set {
                // Set value only if different from current value
                if(_fieldWidth.Equals(value)) {
                    // The comparison uses double.Equals, so 0.0 and -0.0 count as equal and make
                    // no call. Two NaN values also count as equal.
                    return;
                }
                using(TransactionScope transactionScope = new TransactionScope(SessionInstance)) {
                    int nRetryAttempt = 0;
                    lock(LockObject) {
                        while(nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                                if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                                    continue;
                                }
                                // The value goes to the server with the same three identifying
                                // keys as the other setters.
                                GetChannel().set_Width_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                // The boxed old width is what Undo later casts back to double.
                                RollbackManager.Set(_fieldWidth, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeRectangle_Width, this);
                                _fieldWidth = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            } catch(global::System.ServiceModel.CommunicationException commEx) {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, commEx, SessionInstance);
                            } catch(global::System.Net.Sockets.SocketException socketEx) {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, socketEx, SessionInstance);
                            } catch(Exception e) {
                                Logger.DoLog("FidShapeRectangle:double Width: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// The Length setter works like Width: the RangeValue of 0 to 300 is descriptive, and a
        /// change goes to the server before the cache.
        /// </summary>
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Length")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 300)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [global::System.ComponentModel.DefaultValue(1.6)]
        public double Length {
            // Returns the cached length, which starts at 1.6 until the first load.
            get {
                return _fieldLength;
            }
            set {
                // Set value only if different from current value
                if(_fieldLength.Equals(value)) {
                    // An equal value, for example 1.6 on an object that still has the initial
                    // default, returns before any remote work.
                    return;
                }
                using(TransactionScope transactionScope = new TransactionScope(SessionInstance)) {
                    int nRetryAttempt = 0;
                    lock(LockObject) {
                        while(nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                                if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                                    continue;
                                }
                                // If the session's channel cannot be reached, the retry loop
                                // around this call decides whether to try again. The cached length
                                // is untouched until the call succeeds.
                                GetChannel().set_Length_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                RollbackManager.Set(_fieldLength, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeRectangle_Length, this);
                                _fieldLength = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            } catch(global::System.ServiceModel.CommunicationException commEx) {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, commEx, SessionInstance);
                            } catch(global::System.Net.Sockets.SocketException socketEx) {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, socketEx, SessionInstance);
                            } catch(Exception e) {
                                Logger.DoLog("FidShapeRectangle:double Length: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// The range of 0 to 100 here is narrower than for Width and Length. It is still not
        /// checked by this setter.
        /// </summary>
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("SizeTolX")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 100)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [global::System.ComponentModel.DefaultValue(0.2)]
        public double SizeTolX {
            get {
                return _fieldSizeTolX;
            }
            set {
                // Set value only if different from current value
                if(_fieldSizeTolX.Equals(value)) {
                    // An unchanged tolerance causes no service call and no rollback entry.
                    return;
                }
                using(TransactionScope transactionScope = new TransactionScope(SessionInstance)) {
                    int nRetryAttempt = 0;
                    lock(LockObject) {
                        while(nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                                if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                                    continue;
                                }
                                // The X tolerance is sent to the server under the same OID and
                                // parent keys as every other property.
                                GetChannel().set_SizeTolX_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                // The property id recorded here is the one the SizeTolX case of
                                // Undo matches.
                                RollbackManager.Set(_fieldSizeTolX, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeRectangle_SizeTolX, this);
                                _fieldSizeTolX = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            } catch(global::System.ServiceModel.CommunicationException commEx) {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, commEx, SessionInstance);
                            } catch(global::System.Net.Sockets.SocketException socketEx) {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, socketEx, SessionInstance);
                            } catch(Exception e) {
                                Logger.DoLog("FidShapeRectangle:double SizeTolX: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// The Y tolerance defaults to 0.05, and LoadData replaces that with the server value on
        /// the first load.
        /// </summary>
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("SizeTolY")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 100)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [global::System.ComponentModel.DefaultValue(0.05)]
        public double SizeTolY {
            get {
                return _fieldSizeTolY;
            }
            set {
                // Set value only if different from current value
                if(_fieldSizeTolY.Equals(value)) {
                    // An unchanged value returns early, as in the other setters.
                    return;
                }
                using(TransactionScope transactionScope = new TransactionScope(SessionInstance)) {
                    int nRetryAttempt = 0;
                    lock(LockObject) {
                        while(nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                                if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                                    continue;
                                }
                                // Failures in this call go through the same catch order:
                                // communication errors, then socket errors, then any other
                                // exception, which is rethrown.
                                GetChannel().set_SizeTolY_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                RollbackManager.Set(_fieldSizeTolY, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeRectangle_SizeTolY, this);
                                _fieldSizeTolY = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            } catch(global::System.ServiceModel.CommunicationException commEx) {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, commEx, SessionInstance);
                            } catch(global::System.Net.Sockets.SocketException socketEx) {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, socketEx, SessionInstance);
                            } catch(Exception e) {
                                Logger.DoLog("FidShapeRectangle:double SizeTolY: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// A boolean property with default false. Because the field has no initializer, false is
        /// also its value before the first load.
        /// </summary>
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Open or closed")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [global::System.ComponentModel.DefaultValue(false)]
        public bool Open {
            get {
                return _fieldOpen;
            }
            set {
                // Set value only if different from current value
                if(_fieldOpen.Equals(value)) {
                    // Assigning false to a fresh object returns here without contacting the
                    // server.
                    return;
                }
                using(TransactionScope transactionScope = new TransactionScope(SessionInstance)) {
                    int nRetryAttempt = 0;
                    lock(LockObject) {
                        while(nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                                if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                                    continue;
                                }
                                // The new flag goes to the server before the rollback entry is
                                // written.
                                GetChannel().set_Open_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                RollbackManager.Set(_fieldOpen, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeRectangle_Open, this);
                                _fieldOpen = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            } catch(global::System.ServiceModel.CommunicationException commEx) {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, commEx, SessionInstance);
                            } catch(global::System.Net.Sockets.SocketException socketEx) {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, socketEx, SessionInstance);
                            } catch(Exception e) {
                                Logger.DoLog("FidShapeRectangle:bool Open: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Thickness defaults to 0.1, and its range of 0 to 100 is metadata only.
        /// </summary>
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Thickness of the feature if open")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 100)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [global::System.ComponentModel.DefaultValue(0.1)]
        public double Thickness {
            get {
                return _fieldThickness;
            }
            set {
                // Set value only if different from current value
                if(_fieldThickness.Equals(value)) {
                    // An unchanged thickness returns before a scope is opened.
                    return;
                }
                using(TransactionScope transactionScope = new TransactionScope(SessionInstance)) {
                    int nRetryAttempt = 0;
                    lock(LockObject) {
                        while(nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                                if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                                    continue;
                                }
                                // Only after this call succeeds do the rollback entry and the
                                // cache update follow.
                                GetChannel().set_Thickness_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                RollbackManager.Set(_fieldThickness, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeRectangle_Thickness, this);
                                _fieldThickness = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            } catch(global::System.ServiceModel.CommunicationException commEx) {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, commEx, SessionInstance);
                            } catch(global::System.Net.Sockets.SocketException socketEx) {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, socketEx, SessionInstance);
                            } catch(Exception e) {
                                Logger.DoLog("FidShapeRectangle:double Thickness: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// The thickness tolerance defaults to 0.01 and follows the same pattern as the other
        /// setters.
        /// </summary>
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Thickness tolerance")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 100)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [global::System.ComponentModel.DefaultValue(0.01)]
        public double ThicknessTol {
            get {
                return _fieldThicknessTol;
            }
            set {
                // Set value only if different from current value
                if(_fieldThicknessTol.Equals(value)) {
                    // An equal value returns early, so it leaves no rollback entry.
                    return;
                }
                using(TransactionScope transactionScope = new TransactionScope(SessionInstance)) {
                    int nRetryAttempt = 0;
                    lock(LockObject) {
                        while(nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                                if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                                    continue;
                                }
                                // The tolerance is sent to the server first; the cache follows
                                // afterwards.
                                GetChannel().set_ThicknessTol_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                RollbackManager.Set(_fieldThicknessTol, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeRectangle_ThicknessTol, this);
                                _fieldThicknessTol = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            } catch(global::System.ServiceModel.CommunicationException commEx) {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, commEx, SessionInstance);
                            } catch(global::System.Net.Sockets.SocketException socketEx) {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, socketEx, SessionInstance);
                            } catch(Exception e) {
                                Logger.DoLog("FidShapeRectangle:double ThicknessTol: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// The DefaultValue of null describes the property, but the Color struct itself never holds
        /// null. The field starts as the empty color.
        /// </summary>
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Changes an object\'s color")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::System.Drawing.Color Color {
            get {
                return _fieldColor;
            }
            set {
                // Set value only if different from current value
                if(_fieldColor.Equals(value)) {
                    return;
                }
                using(TransactionScope transactionScope = new TransactionScope(SessionInstance)) {
                    int nRetryAttempt = 0;
                    lock(LockObject) {
                        while(nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                                if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                                    continue;
                                }
                                // The Color struct is passed to the service as it is, under the
                                // usual three keys.
                                GetChannel().set_Color_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                // The old color is boxed for rollback, and Undo casts it back to
                                // System.Drawing.Color.
                                RollbackManager.Set(_fieldColor, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeRectangle_Color, this);
                                _fieldColor = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            } catch(global::System.ServiceModel.CommunicationException commEx) {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, commEx, SessionInstance);
                            } catch(global::System.Net.Sockets.SocketException socketEx) {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, socketEx, SessionInstance);
                            } catch(Exception e) {
                                Logger.DoLog("FidShapeRectangle:System.Drawing.Color Color: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// OffsetX is the only kind of property here with a negative lower bound, -100 to 100, and
        /// that range is also not checked.
        /// </summary>
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("OffsetX")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(-100, 100)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [global::System.ComponentModel.DefaultValue(0)]
        public double OffsetX {
            get {
                return _fieldOffsetX;
            }
            set {
                // Set value only if different from current value
                if(_fieldOffsetX.Equals(value)) {
                    // With the field starting at zero, assigning 0 before a load returns here
                    // without a call.
                    return;
                }
                using(TransactionScope transactionScope = new TransactionScope(SessionInstance)) {
                    int nRetryAttempt = 0;
                    lock(LockObject) {
                        while(nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                                if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                                    continue;
                                }
                                // The offset is sent to the server first. A failure leaves the
                                // cached offset unchanged.
                                GetChannel().set_OffsetX_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                RollbackManager.Set(_fieldOffsetX, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeRectangle_OffsetX, this);
                                _fieldOffsetX = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            } catch(global::System.ServiceModel.CommunicationException commEx) {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, commEx, SessionInstance);
                            } catch(global::System.Net.Sockets.SocketException socketEx) {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, socketEx, SessionInstance);
                            } catch(Exception e) {
                                Logger.DoLog("FidShapeRectangle:double OffsetX: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// OffsetY mirrors OffsetX: it defaults to zero and has the same range metadata.
        /// </summary>
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("OffsetY")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(-100, 100)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [global::System.ComponentModel.DefaultValue(0)]
        public double OffsetY {
            get {
                return _fieldOffsetY;
            }
            set {
                // Set value only if different from current value
                if(_fieldOffsetY.Equals(value)) {
                    // An unchanged offset creates no service call and no rollback entry.
                    return;
                }
                using(TransactionScope transactionScope = new TransactionScope(SessionInstance)) {
                    int nRetryAttempt = 0;
                    lock(LockObject) {
                        while(nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                                if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                                    continue;
                                }
                                // The remote write comes before the local update, as in every
                                // setter here.
                                GetChannel().set_OffsetY_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                RollbackManager.Set(_fieldOffsetY, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeRectangle_OffsetY, this);
                                _fieldOffsetY = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            } catch(global::System.ServiceModel.CommunicationException commEx) {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, commEx, SessionInstance);
                            } catch(global::System.Net.Sockets.SocketException socketEx) {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, socketEx, SessionInstance);
                            } catch(Exception e) {
                                Logger.DoLog("FidShapeRectangle:double OffsetY: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Rounding has a range of 0 to 150 in metadata. The constructors that take no rounding
        /// value pass null for it.
        /// </summary>
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Rounding in the edges of the rectangle.")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 150)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [global::System.ComponentModel.DefaultValue(0)]
        public double Rounding {
            get {
                return _fieldRounding;
            }
            set {
                // Set value only if different from current value
                if(_fieldRounding.Equals(value)) {
                    // An equal rounding value returns before any locking.
                    return;
                }
                using(TransactionScope transactionScope = new TransactionScope(SessionInstance)) {
                    int nRetryAttempt = 0;
                    lock(LockObject) {
                        while(nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                                if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                                    continue;
                                }
                                // The server receives the rounding value, and only a successful
                                // call leads to the rollback entry and the cache change.
                                GetChannel().set_Rounding_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                RollbackManager.Set(_fieldRounding, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeRectangle_Rounding, this);
                                _fieldRounding = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            } catch(global::System.ServiceModel.CommunicationException commEx) {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, commEx, SessionInstance);
                            } catch(global::System.Net.Sockets.SocketException socketEx) {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, socketEx, SessionInstance);
                            } catch(Exception e) {
                                Logger.DoLog("FidShapeRectangle:double Rounding: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Notch has no constructor parameter. It gets its value only from LoadData, update
        /// packets, undo or this setter.
        /// </summary>
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Relevant for oblong holes.")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [global::System.ComponentModel.DefaultValue(false)]
        public bool Notch {
            get {
                return _fieldNotch;
            }
            set {
                // Set value only if different from current value
                if(_fieldNotch.Equals(value)) {
                    // Assigning false to a fresh object returns here, since the field starts as
                    // false.
                    return;
                }
                using(TransactionScope transactionScope = new TransactionScope(SessionInstance)) {
                    int nRetryAttempt = 0;
                    lock(LockObject) {
                        while(nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                                if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                                    continue;
                                }
                                // The Notch change goes to the server first, following the same
                                // order as the other properties.
                                GetChannel().set_Notch_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                RollbackManager.Set(_fieldNotch, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeRectangle_Notch, this);
                                _fieldNotch = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            } catch(global::System.ServiceModel.CommunicationException commEx) {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, commEx, SessionInstance);
                            } catch(global::System.Net.Sockets.SocketException socketEx) {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, socketEx, SessionInstance);
                            } catch(Exception e) {
                                Logger.DoLog("FidShapeRectangle:bool Notch: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Specialized OnUpdatedAssociation method.
        /// </summary>
        protected override void OnUpdatedAssociation() {
            // Runs when the association changes and tells the server, using the retry loop but no
            // TransactionScope.
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting FidShapeRectangle.OnUpdatedAssociation()");

            int nRetryAttempt = 0;
            lock(LockObject) {
                while(nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts) {
                    try {
                        if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                            continue;
                        }

                        // The server object id is passed both first and third, with the parent id
                        // between them. The stored _aid is sent as an int.
                        GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                        SessionInstance.IsServiceAlive = true;

                        // Success returns at once. If the counter is used up, the method ends
                        // quietly unless an exception was rethrown.
                        return;
                    } catch(global::System.ServiceModel.CommunicationException commEx) {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, commEx, SessionInstance);
                    } catch(global::System.Net.Sockets.SocketException socketEx) {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, socketEx, SessionInstance);
                    } catch(Exception e) {
                        Logger.DoLog("FidShapeRectangle.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Return the FidShapeRectangle service channel.
        /// </summary>
        private global::Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IFidShapeRectangle GetChannel() {
            // The channel is looked up by the contract name in the session manager for this
            // session on every call, instead of being kept in a field. Each retry pass therefore
            // asks for it again.
            return ((global::Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IFidShapeRectangle)(SessionManager.GetChannel<global::Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IFidShapeRectangle>(@"IFidShapeRectangle", SessionInstance)));
        }

        /// <summary>
        /// Interface function GetProxy
        /// </summary>
        object global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy() {
            // Returns the same typed channel that GetChannel looks up, as a plain object.
            return GetChannel();
        }

        /// <summary>
        /// Process create notification.
        /// </summary>
        internal override void ProcessCreateNotification(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate) {
            // The association id is read from the notification, but the work is left to the custom
            // create hook.
            AssociationId enAID = ((AssociationId)(notificationCreate.AID_Int));
            // Custom Code
            // Replace or extend this method according to your requirements
            OnCustomProcessCreateNotification(notificationCreate);
        }

        /// <summary>
        /// Process delete sub object notification.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid) {
            // Custom Code
            // Replace or extend this method according to your requirements
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// process update notification.
        /// </summary>
        internal override void ProcessUpdateNotification(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate) {
            // update all properties represented in the package
            // validate against the version to be sure, the update notification is meant for this proxy instance
            foreach(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets) {
                // Packets are handled one at a time in order, so two packets for the same property
                // are applied in sequence and each carries its own version.
                int nPropertyVersion = packet.Version;
                // The packet's integer property id is cast to PropertyId. Ids this class does not
                // know go to the default branch.
                switch(((PropertyId)(packet.PropertyId_Int))) {
                    case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeRectangle_FeatureIsBright:
                        // SetVersionAndUpdate gets the property id, the packet version and the
                        // field by ref, so the base class can decide from the version whether to
                        // overwrite the cached value. NewValue is unboxed to the field's exact
                        // type, bool here.
                        SetVersionAndUpdate(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeRectangle_FeatureIsBright, nPropertyVersion, ref _fieldFeatureIsBright, ((bool)(packet.NewValue)));
                        break;
                    case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeRectangle_Width:
                        // The double properties unbox NewValue as double. A boxed value of any
                        // other numeric type would throw InvalidCastException.
                        SetVersionAndUpdate(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeRectangle_Width, nPropertyVersion, ref _fieldWidth, ((double)(packet.NewValue)));
                        break;
                    case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeRectangle_Length:
                        SetVersionAndUpdate(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeRectangle_Length, nPropertyVersion, ref _fieldLength, ((double)(packet.NewValue)));
                        break;
                    case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeRectangle_SizeTolX:
                        SetVersionAndUpdate(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeRectangle_SizeTolX, nPropertyVersion, ref _fieldSizeTolX, ((double)(packet.NewValue)));
                        break;
                    case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeRectangle_SizeTolY:
                        SetVersionAndUpdate(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeRectangle_SizeTolY, nPropertyVersion, ref _fieldSizeTolY, ((double)(packet.NewValue)));
                        break;
                    case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeRectangle_Open:
                        SetVersionAndUpdate(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeRectangle_Open, nPropertyVersion, ref _fieldOpen, ((bool)(packet.NewValue)));
                        break;
                    case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeRectangle_Thickness:
                        SetVersionAndUpdate(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeRectangle_Thickness, nPropertyVersion, ref _fieldThickness, ((double)(packet.NewValue)));
                        break;
                    case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeRectangle_ThicknessTol:
                        SetVersionAndUpdate(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeRectangle_ThicknessTol, nPropertyVersion, ref _fieldThicknessTol, ((double)(packet.NewValue)));
                        break;
                    // The Color case is handled differently from the others. It reads
                    // packet.ColorValue instead of NewValue.
                    case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeRectangle_Color:
                        // The field is assigned directly, with no call to SetVersionAndUpdate and
                        // no version passed.
                        _fieldColor = packet.ColorValue;
                        break;
                    case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeRectangle_OffsetX:
                        SetVersionAndUpdate(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeRectangle_OffsetX, nPropertyVersion, ref _fieldOffsetX, ((double)(packet.NewValue)));
                        break;
                    case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeRectangle_OffsetY:
                        SetVersionAndUpdate(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeRectangle_OffsetY, nPropertyVersion, ref _fieldOffsetY, ((double)(packet.NewValue)));
                        break;
                    case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeRectangle_Rounding:
                        SetVersionAndUpdate(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeRectangle_Rounding, nPropertyVersion, ref _fieldRounding, ((double)(packet.NewValue)));
                        break;
                    case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeRectangle_Notch:
                        SetVersionAndUpdate(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeRectangle_Notch, nPropertyVersion, ref _fieldNotch, ((bool)(packet.NewValue)));
                        break;
                    // Packets for property ids not listed above, including those the base class
                    // handles, go to the custom hook one by one.
                    default:
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }

        /// <summary>
        /// The int overload widens to long with no loss, so FindObject(42) behaves exactly like
        /// FindObject(42L).
        /// </summary>
        [global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid) {
            return FindObject((long)nOid);
        }

        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(long nOid) {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject objFound = null;
            // Both OIDs are passed to the format string. The placeholders {1} and {0} put this
            // object's OID first in the message.
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting FidShapeRectangle[{1}]:FindObject({0})", nOid, OID_Long);

            try {
                // The search itself is done in InternalFindObject. This wrapper only adds logging
                // and rethrows.
                objFound = InternalFindObject(nOid);
                return objFound;
            } catch(Exception e) {
                Logger.DoLog("FidShapeRectangle.FindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            } finally {
                // The finally block runs after both a return and a rethrow, and it logs found or
                // not found at the default level. After an exception, objFound is still null, so
                // the message reports no find.
                if(objFound != null) {
                    Logger.DoLog("FidShapeRectangle[{2}].FindObject({0}) found object type: {1}", nOid, objFound.GetType().Name, OID_Long);
                } else {
                    Logger.DoLog("FidShapeRectangle[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }
        }

        /// <summary>
        /// The int overload widens to long and forwards the call, like the other obsolete
        /// overloads.
        /// </summary>
        [global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid) {
            return FindObjectDeep((long)nOid);
        }

        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(long nOid) {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject objFound = null;
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting FidShapeRectangle[{1}]:FindObjectDeep({0})", nOid, OID_Long);

            try {
                // The deep search checks this object's own OID and then leaves the rest to the
                // OnInternalFindObjectDeep hook.
                objFound = InternalFindObjectDeep(nOid);
                return objFound;
            } catch(Exception e) {
                Logger.DoLog("FidShapeRectangle.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            } finally {
                // The result is logged in finally, so both success and failure leave a log line.
                if(objFound != null) {
                    Logger.DoLog("FidShapeRectangle[{2}].FindObjectDeep({0}) found object type: {1}", nOid, objFound.GetType().Name, OID_Long);
                } else {
                    Logger.DoLog("FidShapeRectangle[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                }
            }
        }

        /// <summary>
        /// Query for child objects.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded"> <para>True to only include loaded objects; or false to include the others.</para> </param>
        /// <param name="nHierarchyLevel"> <para>The current hierarchy level.</para> </param>
        /// <param name="dictServerObjects"> <para>The dictionary of hierarchical server objects to fill.</para> </param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects) {
            // Validation comes before logging and before the try, so a null dictionary throws
            // ArgumentNullException and logs no result count.
            if(dictServerObjects == null) throw new System.ArgumentNullException(@"dictServerObjects");
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting FidShapeRectangle[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);

            try {
                // Results go into the caller's dictionary. The method itself returns nothing.
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                return;
            } catch(Exception e) {
                Logger.DoLog("FidShapeRectangle.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            } finally {
                // The count logged is the dictionary's total size, so it includes any entries the
                // caller had added before this call.
                Logger.DoLog("FidShapeRectangle[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
            }
        }

        public override void GetChildSubObjects(System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects) {
            // A null list is rejected before the try, so that error is not logged by the catch
            // below.
            if(childObjects == null) throw new System.ArgumentNullException(@"childObjects");

            try {
                // This object adds itself and then calls the custom hook. Errors are logged and
                // rethrown unchanged.
                InternalGetChildSubObjects(childObjects);
            } catch(Exception e) {
                Logger.DoLog("FidShapeRectangle.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// The int server object id is widened to long and forwarded.
        /// </summary>
        [global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId) {
            return FindServerObject((long)nServerObjectId);
        }

        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(long nServerObjectId) {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject objFound = null;
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting FidShapeRectangle[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);

            try {
                // The lookup goes to InternalFindServerObject, which leaves it entirely to a hook.
                objFound = InternalFindServerObject(nServerObjectId);
                return objFound;
            } catch(Exception e) {
                Logger.DoLog("FidShapeRectangle.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            } finally {
                if(objFound != null) {
                    Logger.DoLog("FidShapeRectangle[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, objFound.GetType().Name, OID_Long);
                } else {
                    Logger.DoLog("FidShapeRectangle[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }
        }

        /// <summary>
        /// The int overload widens the OID and forwards it.
        /// </summary>
        [global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid) {
            return IsReferencedInHierarchy((long)nOid);
        }

        public override bool IsReferencedInHierarchy(long nOid) {
            // The result starts as false, so after an exception the log in finally reports false.
            bool fReturnValue = false;
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting FidShapeRectangle[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);

            try {
                // This is true when the OID is this object's own, and otherwise whatever the hook
                // returns.
                fReturnValue = InternalIsReferencedInHierarchy(nOid);
                return fReturnValue;
            } catch(Exception e) {
                Logger.DoLog("FidShapeRectangle.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            } finally {
                Logger.DoLog("FidShapeRectangle[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, fReturnValue, OID_Long);
            }
        }

        void global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation operation) {
            // Only the first recorded property of the operation is read. Each setter records one
            // property per rollback entry.
            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoProperty undoProperty = operation[0];
            global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId propertyId = undoProperty.Id;
            // The old value arrives boxed. Each case below casts it to its field's exact type, and
            // a mismatched boxed type would throw InvalidCastException before the field changes.
            object oldValue = undoProperty.Value;
            switch(propertyId) {
                case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeRectangle_FeatureIsBright: {
                        // The log shows the current cached value and then the value being
                        // restored, under the category "Undo".
                        Logger.DoLog((((((((@"Object [" + ObjectTypeName) + @"] OID [") + OID_Long) + @"] PropertyId [") + propertyId) + @"] Value ] [") +
                                ((bool)(_fieldFeatureIsBright)) + @"] Orig Value = [" + oldValue + @"]."), "Undo");
                        // The current value is saved before the field is overwritten.
                        object originalValue = _fieldFeatureIsBright;
                        // Undo writes only the local field. No service call is made here, so
                        // whatever rolls back the server side is handled outside this method.
                        _fieldFeatureIsBright = ((bool)(oldValue));
                        oldValue = originalValue;
                        return;
                    }
                case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeRectangle_Width: {
                        // Width is restored by unboxing the recorded double. For example, if 0.3
                        // was recorded before a change to 0.5, the field becomes 0.3 again.
                        Logger.DoLog((((((((@"Object [" + ObjectTypeName) + @"] OID [") + OID_Long) + @"] PropertyId [") + propertyId) + @"] Value ] [") +
                                _fieldWidth + @"] Orig Value = [" + oldValue + @"]."), "Undo");
                        // The same swap order applies to each case below: the current value is
                        // saved, then the field is restored, then the local is reassigned.
                        object originalValue = _fieldWidth;
                        _fieldWidth = ((double)(oldValue));
                        oldValue = originalValue;
                        return;
                    }
                case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeRectangle_Length: {
                        Logger.DoLog((((((((@"Object [" + ObjectTypeName) + @"] OID [") + OID_Long) + @"] PropertyId [") + propertyId) + @"] Value ] [") +
                                _fieldLength + @"] Orig Value = [" + oldValue + @"]."), "Undo");
                        object originalValue = _fieldLength;
                        _fieldLength = ((double)(oldValue));
                        oldValue = originalValue;
                        return;
                    }
                case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeRectangle_SizeTolX: {
                        Logger.DoLog((((((((@"Object [" + ObjectTypeName) + @"] OID [") + OID_Long) + @"] PropertyId [") + propertyId) + @"] Value ] [") +
                                _fieldSizeTolX + @"] Orig Value = [" + oldValue + @"]."), "Undo");
                        object originalValue = _fieldSizeTolX;
                        _fieldSizeTolX = ((double)(oldValue));
                        oldValue = originalValue;
                        return;
                    }
                case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeRectangle_SizeTolY: {
                        Logger.DoLog((((((((@"Object [" + ObjectTypeName) + @"] OID [") + OID_Long) + @"] PropertyId [") + propertyId) + @"] Value ] [") +
                                _fieldSizeTolY + @"] Orig Value = [" + oldValue + @"]."), "Undo");
                        object originalValue = _fieldSizeTolY;
                        _fieldSizeTolY = ((double)(oldValue));
                        oldValue = originalValue;
                        return;
                    }
                case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeRectangle_Open: {
                        Logger.DoLog((((((((@"Object [" + ObjectTypeName) + @"] OID [") + OID_Long) + @"] PropertyId [") + propertyId) + @"] Value ] [") +
                                ((bool)(_fieldOpen)) + @"] Orig Value = [" + oldValue + @"]."), "Undo");
                        object originalValue = _fieldOpen;
                        _fieldOpen = ((bool)(oldValue));
                        oldValue = originalValue;
                        return;
                    }
                case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeRectangle_Thickness: {
                        Logger.DoLog((((((((@"Object [" + ObjectTypeName) + @"] OID [") + OID_Long) + @"] PropertyId [") + propertyId) + @"] Value ] [") +
                                _fieldThickness + @"] Orig Value = [" + oldValue + @"]."), "Undo");
                        object originalValue = _fieldThickness;
                        _fieldThickness = ((double)(oldValue));
                        oldValue = originalValue;
                        return;
                    }
                case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeRectangle_ThicknessTol: {
                        Logger.DoLog((((((((@"Object [" + ObjectTypeName) + @"] OID [") + OID_Long) + @"] PropertyId [") + propertyId) + @"] Value ] [") +
                                _fieldThicknessTol + @"] Orig Value = [" + oldValue + @"]."), "Undo");
                        object originalValue = _fieldThicknessTol;
                        _fieldThicknessTol = ((double)(oldValue));
                        oldValue = originalValue;
                        return;
                    }
                case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeRectangle_Color: {
                        // The color case casts the boxed value back to the System.Drawing.Color
                        // struct.
                        Logger.DoLog((((((((@"Object [" + ObjectTypeName) + @"] OID [") + OID_Long) + @"] PropertyId [") + propertyId) + @"] Value ] [") +
                                _fieldColor + @"] Orig Value = [" + oldValue + @"]."), "Undo");
                        object originalValue = _fieldColor;
                        _fieldColor = ((global::System.Drawing.Color)(oldValue));
                        oldValue = originalValue;
                        return;
                    }
                case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeRectangle_OffsetX: {
                        Logger.DoLog((((((((@"Object [" + ObjectTypeName) + @"] OID [") + OID_Long) + @"] PropertyId [") + propertyId) + @"] Value ] [") +
                                _fieldOffsetX + @"] Orig Value = [" + oldValue + @"]."), "Undo");
                        object originalValue = _fieldOffsetX;
                        _fieldOffsetX = ((double)(oldValue));
                        oldValue = originalValue;
                        return;
                    }
                case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeRectangle_OffsetY: {
                        Logger.DoLog((((((((@"Object [" + ObjectTypeName) + @"] OID [") + OID_Long) + @"] PropertyId [") + propertyId) + @"] Value ] [") +
                                _fieldOffsetY + @"] Orig Value = [" + oldValue + @"]."), "Undo");
                        object originalValue = _fieldOffsetY;
                        _fieldOffsetY = ((double)(oldValue));
                        oldValue = originalValue;
                        return;
                    }
                case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeRectangle_Rounding: {
                        Logger.DoLog((((((((@"Object [" + ObjectTypeName) + @"] OID [") + OID_Long) + @"] PropertyId [") + propertyId) + @"] Value ] [") +
                                _fieldRounding + @"] Orig Value = [" + oldValue + @"]."), "Undo");
                        object originalValue = _fieldRounding;
                        _fieldRounding = ((double)(oldValue));
                        oldValue = originalValue;
                        return;
                    }
                case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeRectangle_Notch: {
                        Logger.DoLog((((((((@"Object [" + ObjectTypeName) + @"] OID [") + OID_Long) + @"] PropertyId [") + propertyId) + @"] Value ] [") +
                                ((bool)(_fieldNotch)) + @"] Orig Value = [" + oldValue + @"]."), "Undo");
                        object originalValue = _fieldNotch;
                        _fieldNotch = ((bool)(oldValue));
                        oldValue = originalValue;
                        return;
                    }
                default: {
                        // Property ids not listed go to OnCustomUndo, which gets the id and the
                        // boxed old value.
                        oldValue = this.OnCustomUndo(propertyId, oldValue);
                        return;
                    }
            }
        }

        /// <summary>
        /// The obsolete int overload widens and forwards, like the public ones.
        /// </summary>
        [global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid) {
            return InternalFindObject((long)nOid);
        }

        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(long nOid) {
            try {
                // A match on this object's own OID ends the search without calling the hook.
                if(OID_Long == nOid) {
                    return this;
                }
                // Custom Code
                // Replace or extend this method according to your requirements
                return this.OnInternalFindObject(nOid);
            } catch(Exception e) {
                Logger.DoLog("FidShapeRectangle.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        [global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid) {
            return InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Same as InternalFindObject: check this object's OID, then defer to the deep-search hook.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(long nOid) {
            try {
                // An OID equal to this object's OID returns the object itself before the hook
                // runs.
                if(OID_Long == nOid) {
                    return this;
                }
                // Custom Code
                // Replace or extend this method according to your requirements
                return this.OnInternalFindObjectDeep(nOid);
            } catch(Exception e) {
                Logger.DoLog("FidShapeRectangle.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        [global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId) {
            return InternalFindServerObject((long)nServerObjectId);
        }

        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(long nServerObjectId) {
            try {
                // There is no self check here, unlike the OID searches. The server object search
                // is left entirely to the hook.
                return this.OnInternalFindServerObject(nServerObjectId);
            } catch(Exception e) {
                Logger.DoLog("FidShapeRectangle.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Called through GetChildServerObjects, which has already checked the dictionary for null.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects) {
            try {
                // The level is a value parameter, so the increment affects only what the hook
                // sees. A call with level 0 passes 1 to the hook and leaves the caller's variable
                // unchanged.
                nHierarchyLevel++;
                this.OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            } catch(Exception e) {
                Logger.DoLog("FidShapeRectangle.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        public override void InternalGetChildSubObjects(System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects) {
            try {
                // This object is added before the hook runs, so it always comes ahead of anything
                // the hook adds. Calling twice with the same list adds it twice.
                childObjects.Add(((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)(this)));
                // Custom Code
                // Replace or extend this method according to your requirements
                this.OnInternalGetChildSubObjects(childObjects);
            } catch(Exception e) {
                Logger.DoLog("FidShapeRectangle.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        [global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid) {
            return InternalIsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Returns true at once when the OID is this object's own, and otherwise asks the hook.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid) {
            try {
                // A match on this object's own OID counts as a reference without consulting the
                // hook.
                if(OID_Long == nOid) {
                    return true;
                }
                // Custom Code
                // Replace or extend this method according to your requirements
                return this.OnInternalIsReferencedInHierarchy(nOid);
            } catch(Exception e) {
                Logger.DoLog("FidShapeRectangle.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
    }
}
