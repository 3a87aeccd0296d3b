/*
 * Keeps a client-side copy of a FidShapeRectangle's thirteen settings and mirrors every change to
 * a remote service reached through the IFidShapeRectangle channel. An object comes into being in
 * one of two ways. Either the public constructors ask the service to create one and load the
 * returned data, or the internal constructors build one locally from data, an association id or a
 * create notification pushed by the server. LoadData is the one place where a full data object is
 * copied into the private fields, and it registers the object in the session's caches as it does
 * so. Each property setter sends the new value to the service inside a TransactionScope, records
 * the old value with the RollbackManager and only then updates its field, so IUndo.Undo can later
 * swap the recorded value back in. Server-side changes arrive through ProcessUpdateNotification,
 * and the Find and GetChild methods answer hierarchy queries for this object before handing the
 * rest to the On* hooks.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.ServiceModel;
    using System.Runtime.Serialization;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Callbacks;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Services.Session;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Commands;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Callbacks;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using Cyretix.As.Oib.SiplacePro.Proxy;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Callbacks;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Lib;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Contracts;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using LogLevel = Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel;
    /// <summary>
    /// Sealed and marked Serializable. IDeserializationCallback lets the object reattach to a
    /// session and its caches after the formatter has rebuilt it, IProxy exposes the service
    /// channel, and IUndo receives rollback operations for the values its setters record. The field
    /// initializers below match the DefaultValue attributes on the matching properties, so an
    /// object that never goes through LoadData reports those defaults; the association-id
    /// constructor is one such path.
    /// </summary>
    [Serializable]
    public sealed class FidShapeRectangle : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo {
        /// <summary>
        /// Has no initializer, so until LoadData, an update notification or the setter assigns it,
        /// the value is default(Color), which compares equal to Color.Empty. The DefaultValue(null)
        /// attribute on the Color property does not change this field.
        /// </summary>
        private global::System.Drawing.Color _fieldColor;
        /// <summary>
        /// Starts at true, as the FeatureIsBright DefaultValue attribute declares. The other
        /// initializers below likewise repeat their properties' DefaultValue attributes, for
        /// example Width 0.3, Length 1.6, SizeTolX 0.2 and SizeTolY 0.05.
        /// </summary>
        private bool _fieldFeatureIsBright = true;
        private double _fieldWidth = 0.3;
        private double _fieldLength = 1.6;
        private double _fieldSizeTolX = 0.2;
        private double _fieldSizeTolY = 0.05;
        private bool _fieldOpen = false;
        private double _fieldThickness = 0.1;
        private double _fieldThicknessTol = 0.01;
        private double _fieldOffsetX = 0d;
        private double _fieldOffsetY = 0d;
        private double _fieldRounding = 0d;
        private bool _fieldNotch = false;

        /// <summary>
        /// Works like the session-taking initial-data constructor below, but calls base() instead
        /// of base(session), so the session comes from the base class's parameterless constructor.
        /// The rest of the body is the same create-with-initial-data sequence.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use FidShapeRectangle(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public FidShapeRectangle(Nullable<bool> bFeatureIsBright, Nullable<double> dWidth, Nullable<double> dLength, Nullable<double> dSizeTolX, Nullable<double> dSizeTolY, Nullable<bool> bOpen, Nullable<double> dThickness, Nullable<double> dThicknessTol, Nullable<global::System.Drawing.Color> objColor, Nullable<double> dOffsetX, Nullable<double> dOffsetY, Nullable<double> dRounding) : 
                base() {
            // The start message is written only when debug logging is on; the error log in the
            // catch below is written regardless.
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting FidShapeRectangle(bFeatureIsBright,dWidth,dLength,dSizeTolX,dSizeTolY,bOpen,dThickness,dThicknessTol,objColor,dOffsetX,dOffsetY,dRounding)");
            }
            // The scope wraps the whole retry loop and is committed once after it. If an exception
            // escapes the loop, the using block disposes the scope without reaching Commit.
            using (TransactionScope sTransactionScope = new TransactionScope(base.SessionInstance)) {
                // retryCount starts at 0 on every constructor call, so each new object gets the
                // session's full number of attempts.
                Int32 retryCount = 0;
                // MaxNumberOfRetryAttempts bounds the attempts. When retryCount reaches it, the
                // loop ends by its condition and control falls through to Commit without LoadData
                // having run.
                while (retryCount < SessionInstance.MaxNumberOfRetryAttempts) {
                    try {
                        // When the session already regards the service as down and is not
                        // initializing, no call is attempted. retryCount goes to ForceCheckAlive
                        // by reference so the helper can change the count that bounds the loop,
                        // and continue re-tests the loop condition. During initialization the call
                        // is tried directly even if IsServiceAlive is false.
                        if ((this.SessionInstance.IsServiceAlive == false) && (this.SessionInstance.IsInitializing == false)) {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                            continue;
                        }

                        // Create object with initial data passed to constructor.
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeRectangle objectData_FidShapeRectangle = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeRectangle();
                        // Only set properties that have values passed to the constructor. Leave the others the same. This eliminated the need
                        // for the caller to deal with the NULL values.
                        if (bFeatureIsBright.HasValue) {
                            // Example: passing dWidth = 2.0 and null for every other argument
                            // sends a data object whose Width is 2.0, while every other property
                            // keeps the contract object's own initial value.
                            objectData_FidShapeRectangle.FeatureIsBright = bFeatureIsBright.Value;
                        }
                        if (dWidth.HasValue) {
                            objectData_FidShapeRectangle.Width = dWidth.Value;
                        }
                        if (dLength.HasValue) {
                            objectData_FidShapeRectangle.Length = dLength.Value;
                        }
                        if (dSizeTolX.HasValue) {
                            objectData_FidShapeRectangle.SizeTolX = dSizeTolX.Value;
                        }
                        if (dSizeTolY.HasValue) {
                            objectData_FidShapeRectangle.SizeTolY = dSizeTolY.Value;
                        }
                        if (bOpen.HasValue) {
                            objectData_FidShapeRectangle.Open = bOpen.Value;
                        }
                        if (dThickness.HasValue) {
                            objectData_FidShapeRectangle.Thickness = dThickness.Value;
                        }
                        if (dThicknessTol.HasValue) {
                            objectData_FidShapeRectangle.ThicknessTol = dThicknessTol.Value;
                        }
                        if (objColor.HasValue) {
                            objectData_FidShapeRectangle.Color = objColor.Value;
                        }
                        if (dOffsetX.HasValue) {
                            objectData_FidShapeRectangle.OffsetX = dOffsetX.Value;
                        }
                        if (dOffsetY.HasValue) {
                            objectData_FidShapeRectangle.OffsetY = dOffsetY.Value;
                        }
                        if (dRounding.HasValue) {
                            // The shorter obsolete overloads forward default(double?) for
                            // dRounding, so for them this branch is skipped and Rounding is not
                            // placed in the initial data.
                            objectData_FidShapeRectangle.Rounding = dRounding.Value;
                        }


                        // CreateWithInitialData returns the service's data for the new object.
                        // LoadData then copies it into the fields, assigns the OID and registers
                        // the object in the session cache, so the fields end up holding what the
                        // service returned rather than the constructor arguments themselves.
                        this.LoadData(this.GetChannel().CreateWithInitialData(objectData_FidShapeRectangle));

                        // Mark the service as alive because it successfully executed a method.
                        this.SessionInstance.IsServiceAlive = true;

                        // break so we aren't in the loop.
                        break;
                    } catch (CommunicationException exc) {
                        // Only CommunicationException and SocketException are retried:
                        // HandleCommunicationError receives retryCount by reference, and continue
                        // goes back to the loop condition.
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, this.SessionInstance);
                        continue;
                    } catch (System.Net.Sockets.SocketException exc) {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, this.SessionInstance);
                        continue;
                    } catch (Exception exc) {
                        // Any other exception is logged at error level and rethrown with a bare
                        // throw, which keeps its original stack trace. The catch order is
                        // required, because C# rejects a general catch placed before a more
                        // specific one.
                        Logger.DoLog("FidShapeRectangle(bool? bFeatureIsBright,double? dWidth,double? dLength,double? dSizeTolX,double? dSizeTolY,bool? bOpen,double? dThickness,double? dThicknessTol,System.Drawing.Color? objColor,double? dOffsetX,double? dOffsetY,double? dRounding): Got exception!", LogLevel.Error, exc);
                        throw;
                    }
                }

                // Reached after the loop ends, either through the break on success or by running
                // out of retries.
                sTransactionScope.Commit();
            }
        } // End of constructor FidShapeRectangle(bool? bFeatureIsBright,double? dWidth,double? dLength,double? dSizeTolX,double? dSizeTolY,bool? bOpen,double? dThickness,double? dThicknessTol,System.Drawing.Color? objColor,double? dOffsetX,double? dOffsetY,double? dRounding)

        /// <summary>
        /// The non-obsolete initial-data constructor. It hands the given session to the base
        /// constructor, so several sessions can each create their own objects. Any argument left
        /// null is not placed in the initial data.
        /// </summary>
        public FidShapeRectangle(Nullable<bool> bFeatureIsBright, Nullable<double> dWidth, Nullable<double> dLength, Nullable<double> dSizeTolX, Nullable<double> dSizeTolY, Nullable<bool> bOpen, Nullable<double> dThickness, Nullable<double> dThicknessTol, Nullable<global::System.Drawing.Color> objColor, Nullable<double> dOffsetX, Nullable<double> dOffsetY, Nullable<double> dRounding, ProxyArch.Session session) : 
                base(session) {
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting FidShapeRectangle(bFeatureIsBright,dWidth,dLength,dSizeTolX,dSizeTolY,bOpen,dThickness,dThicknessTol,objColor,dOffsetX,dOffsetY,dRounding)");
            }
            // Same transaction-and-retry sequence as the obsolete constructor above.
            using (TransactionScope sTransactionScope = new TransactionScope(base.SessionInstance)) {
                Int32 retryCount = 0;
                while (retryCount < SessionInstance.MaxNumberOfRetryAttempts) {
                    try {
                        if ((this.SessionInstance.IsServiceAlive == false) && (this.SessionInstance.IsInitializing == false)) {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                            continue;
                        }

                        // Create object with initial data passed to constructor.
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeRectangle objectData_FidShapeRectangle = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeRectangle();
                        // Only set properties that have values passed to the constructor. Leave the others the same. This eliminated the need
                        // for the caller to deal with the NULL values.
                        if (bFeatureIsBright.HasValue) {
                            objectData_FidShapeRectangle.FeatureIsBright = bFeatureIsBright.Value;
                        }
                        if (dWidth.HasValue) {
                            objectData_FidShapeRectangle.Width = dWidth.Value;
                        }
                        if (dLength.HasValue) {
                            objectData_FidShapeRectangle.Length = dLength.Value;
                        }
                        if (dSizeTolX.HasValue) {
                            objectData_FidShapeRectangle.SizeTolX = dSizeTolX.Value;
                        }
                        if (dSizeTolY.HasValue) {
                            objectData_FidShapeRectangle.SizeTolY = dSizeTolY.Value;
                        }
                        if (bOpen.HasValue) {
                            objectData_FidShapeRectangle.Open = bOpen.Value;
                        }
                        if (dThickness.HasValue) {
                            objectData_FidShapeRectangle.Thickness = dThickness.Value;
                        }
                        if (dThicknessTol.HasValue) {
                            objectData_FidShapeRectangle.ThicknessTol = dThicknessTol.Value;
                        }
                        if (objColor.HasValue) {
                            objectData_FidShapeRectangle.Color = objColor.Value;
                        }
                        if (dOffsetX.HasValue) {
                            objectData_FidShapeRectangle.OffsetX = dOffsetX.Value;
                        }
                        if (dOffsetY.HasValue) {
                            objectData_FidShapeRectangle.OffsetY = dOffsetY.Value;
                        }
                        if (dRounding.HasValue) {
                            objectData_FidShapeRectangle.Rounding = dRounding.Value;
                        }


                        // Create and LoadData sit in the same try, so a communication error raised
                        // by either one repeats the CreateWithInitialData call on the next pass.
                        this.LoadData(this.GetChannel().CreateWithInitialData(objectData_FidShapeRectangle));

                        // Mark the service as alive because it successfully executed a method.
                        this.SessionInstance.IsServiceAlive = true;

                        // break so we aren't in the loop.
                        break;
                    } catch (CommunicationException exc) {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, this.SessionInstance);
                        continue;
                    } catch (System.Net.Sockets.SocketException exc) {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, this.SessionInstance);
                        continue;
                    } catch (Exception exc) {
                        // The logged signature includes the session argument, which tells this
                        // failure apart from the obsolete overload's in the log.
                        Logger.DoLog("FidShapeRectangle(bool? bFeatureIsBright,double? dWidth,double? dLength,double? dSizeTolX,double? dSizeTolY,bool? bOpen,double? dThickness,double? dThicknessTol,System.Drawing.Color? objColor,double? dOffsetX,double? dOffsetY,double? dRounding, ProxyArch.Session session): Got exception!", LogLevel.Error, exc);
                        throw;
                    }
                }

                sTransactionScope.Commit();
            }
        } // End of constructor FidShapeRectangle(bool? bFeatureIsBright,double? dWidth,double? dLength,double? dSizeTolX,double? dSizeTolY,bool? bOpen,double? dThickness,double? dThicknessTol,System.Drawing.Color? objColor,double? dOffsetX,double? dOffsetY,double? dRounding, ProxyArch.Session session)

        /// <summary>
        /// Forwards to the session-taking constructor with dRounding set to null, so Rounding is
        /// not set in the initial data object.
        /// </summary>
        [Obsolete("Please use FidShapeRectangle(bool? bFeatureIsBright,double? dWidth,double? dLength,double? dSizeTolX,double? dSizeTolY,bool? bOpen,double? dThickness,double? dThicknessTol,System.Drawing.Color? objColor,double? dOffsetX,double? dOffsetY, double? dRounding, ProxyArch.Session session) instead!")]
        public FidShapeRectangle(Nullable<bool> bFeatureIsBright, Nullable<double> dWidth, Nullable<double> dLength, Nullable<double> dSizeTolX, Nullable<double> dSizeTolY, Nullable<bool> bOpen, Nullable<double> dThickness, Nullable<double> dThicknessTol, Nullable<global::System.Drawing.Color> objColor, Nullable<double> dOffsetX, Nullable<double> dOffsetY, ProxyArch.Session session) : 
                this(bFeatureIsBright, dWidth, dLength, dSizeTolX, dSizeTolY, bOpen, dThickness, dThicknessTol, objColor, dOffsetX, dOffsetY, default(Nullable<double>), session) {
        }

        /// <summary>
        /// Chains to the same constructor with a null rounding and Session.CurrentSession as the
        /// session. Unlike the first obsolete constructor, it reaches the base through
        /// base(session) with that static session.
        /// </summary>
        [Obsolete("Please use FidShapeRectangle(bool? bFeatureIsBright,double? dWidth,double? dLength,double? dSizeTolX,double? dSizeTolY,bool? bOpen,double? dThickness,double? dThicknessTol,System.Drawing.Color? objColor,double? dOffsetX,double? dOffsetY, double? dRounding, ProxyArch.Session session) instead!")]
        public FidShapeRectangle(Nullable<bool> bFeatureIsBright, Nullable<double> dWidth, Nullable<double> dLength, Nullable<double> dSizeTolX, Nullable<double> dSizeTolY, Nullable<bool> bOpen, Nullable<double> dThickness, Nullable<double> dThicknessTol, Nullable<global::System.Drawing.Color> objColor, Nullable<double> dOffsetX, Nullable<double> dOffsetY) : 
                this(bFeatureIsBright, dWidth, dLength, dSizeTolX, dSizeTolY, bOpen, dThickness, dThicknessTol, objColor, dOffsetX, dOffsetY, default(Nullable<double>), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.CurrentSession) {
        }

        /// <summary>
        /// Runs after the formatter has rebuilt the object graph. The session is set first because
        /// the _session check and the cache call that follow depend on it.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender) {
            this.SetSessionInstance(Session.InitializingSessionForDeserialization);
            // Add the deserialized object to the object cache. This is used to store
            // objects in local and remote caches without serializing them.
            if ((_session != null) 
                        && (IsResourceObject == true)) {
                // Only resource objects with a session go back into the static non-server cache,
                // keyed by OID; other deserialized objects are not added to a cache here.
                _session.ObjectCache.AddStaticNonServer(OID, this);
            }

            // Need to set parents (which are never serialized)
            this.SetParentsAfterDeserialization();
        }

        /// <summary>
/// This constructor only works when connecting to one SPI adapter. Please use <i>FidShapeRectangle(ProxyArch.Session session)</i> if you are connecting to more than one adapter.
/// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use FidShapeRectangle(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public FidShapeRectangle() : 
                base() {
            
            // Unlike the initial-data constructors, the two Create-based constructors have no
            // TransactionScope. They run a single retry loop and leave it with return on success.
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting FidShapeRectangle()");
            }

            Int32 retryCount = 0;
            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts) {
                try {
                    if ((this.SessionInstance.IsServiceAlive == false) && (this.SessionInstance.IsInitializing == false)) {
                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                        continue;
                    }


                    // Create takes no arguments, so the new object's values are entirely those the
                    // service returns, and LoadData replaces the field initializers with them.
                    this.LoadData(this.GetChannel().Create());

                    // Mark the service as alive because it successfully executed a method.
                    this.SessionInstance.IsServiceAlive = true;

                    // return so we aren't the loop.
                    return;
                } catch (CommunicationException exc) {
                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, this.SessionInstance);
                    continue;
                } catch (System.Net.Sockets.SocketException exc) {
                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, this.SessionInstance);
                    continue;
                } catch (Exception exc) {
                    Logger.DoLog("FidShapeRectangle(): Got exception!", LogLevel.Error, exc);
                    throw;
                }
            }
        } // End of constructor FidShapeRectangle()

        /// <summary>
        /// Session-taking counterpart of the Create-based constructor above, with base(session) in
        /// place of base().
        /// </summary>
        public FidShapeRectangle(ProxyArch.Session session) : 
                base(session) {
            
            // Logs the same start text as the parameterless form; the error message in the catch
            // below names the session overload.
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting FidShapeRectangle()");
            }

            Int32 retryCount = 0;
            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts) {
                try {
                    if ((this.SessionInstance.IsServiceAlive == false) && (this.SessionInstance.IsInitializing == false)) {
                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                        continue;
                    }


                    // Create and LoadData share one try, so a communication error in either
                    // repeats the Create call on the next pass.
                    this.LoadData(this.GetChannel().Create());

                    // Mark the service as alive because it successfully executed a method.
                    this.SessionInstance.IsServiceAlive = true;

                    // return so we aren't the loop.
                    return;
                } catch (CommunicationException exc) {
                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, this.SessionInstance);
                    continue;
                } catch (System.Net.Sockets.SocketException exc) {
                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, this.SessionInstance);
                    continue;
                } catch (Exception exc) {
                    Logger.DoLog("FidShapeRectangle(ProxyArch.Session session): Got exception!", LogLevel.Error, exc);
                    throw;
                }
            }
        } // End of constructor FidShapeRectangle(ProxyArch.Session session)

        // Internal constructor for when local Object is created due to Association Notification
        internal FidShapeRectangle(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeRectangle data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, ProxyArch.Session session) : 
                base(session) {
            // Used when an association notification delivers full data. The parent is attached
            // before LoadData, so it is in place when LoadData registers the object and runs
            // OnLoadDataComplete. The second SetParent argument is true here and false in the
            // other internal constructors.
            this.SetParent(parent, true, true);
            // LoadData fills the fields, assigns the OID and registers the object in the session
            // cache before the parent's sub-object cache receives it on the next line.
            this.LoadData(data);
            // Add to parent's cache.
            this.AddToServerObjectSubObjectCache(parent);
        } // End of constructor FidShapeRectangle(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeRectangle data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, ProxyArch.Session session)

        // Internal constructor for when a location FidShapeRectangle is created and needs to mate to the parent.
        internal FidShapeRectangle(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeRectangle data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, AssociationId aid, ProxyArch.Session session) : 
                base(session) {
            // Same as the constructor above except for the second SetParent argument and the
            // association id stored afterwards; OnUpdatedAssociation later sends that id to the
            // service.
            this.SetParent(parent, false, true);
            this.LoadData(data);
            // _aid is assigned after LoadData, so OnLoadDataComplete runs before the association
            // id is set.
            this._aid = aid;

            // Cache registration comes last, once OID, data and association id are all in place.
            this.AddToServerObjectSubObjectCache(parent);
        } // End of constructor FidShapeRectangle(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeRectangle data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, AssociationId aid, ProxyArch.Session session)


        /// <summary>
        /// Builds the object from a create notification pushed by the service. base(session,
        /// notificationCreate) receives the notification, and no LoadData call follows, so any
        /// property the optional NotificationUpdate does not cover keeps its field initializer
        /// value.
        /// </summary>
        internal FidShapeRectangle(IObject parent, NotificationCreateSubObject notificationCreate, ProxyArch.Session session) : 
                base(session, notificationCreate) {
            this.SetParent(parent, false, true);
            // The object type is set here because LoadData, which otherwise does it, is not called
            // on this path.
            this.UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.FidShapeRectangle);
            
            // A create notification may carry no update. The initializer defaults then stand until
            // later update notifications or a Reload change them.
            if (notificationCreate.NotificationUpdate != null) {
                this.ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            
            // Object was created in automation. It's already loaded.
            base.IsLoaded = true;

            // We add ourselves to the cache
            this.AddToServerObjectSubObjectCache(parent);

        } // End of constructor FidShapeRectangle(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, ProxyArch.Session session)

        /// <summary>
        /// Creates a bare local object from an association id alone, with no data and no
        /// notification. Every field holds its initializer default, for example Width 0.3 and Notch
        /// false, and IsLoaded is set to true without any contact with the service.
        /// </summary>
        internal FidShapeRectangle(IObject parent, AssociationId aid, ProxyArch.Session session) : 
                base(session) {
            this.SetParent(parent, false, true);
            this.UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.FidShapeRectangle);
            
            this._aid = aid;
            // Object was created in automation. It's already loaded.
            base.IsLoaded = true;

            // We add ourselves to the cache
            this.AddToServerObjectSubObjectCache(parent);

        } // End of constructor FidShapeRectangle(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, ProxyArch.Session session)

        /// <summary>
        /// Entry point for loading from the untyped ObjectBase. The as-cast yields null both for
        /// null input and for data of any other type; in either case nothing is loaded and no error
        /// is raised.
        /// </summary>
        internal override void LoadDataFromBase(ObjectBase data) {
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeRectangle objectData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeRectangle;
            if (objectData != null) {
                this.LoadData(objectData);
            }
        }

        /// <summary>
        /// Copies a service data object into this proxy. The constructors, LoadDataFromBase and
        /// Reload all come through here, and it uses the session's MapOids and ObjectCache.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeRectangle data) {
            // LockObject serializes concurrent LoadData calls on the same object. The property
            // getters and setters in this class do not take this lock.
            lock(this.LockObject) {
                // If already loaded and is a static non-server resource object, don't reload.
                if ((IsLoaded == true)
                            && (this.IsResourceObject == true)) {
                    return;
                }

                Logger.DoLog("Loading FidShapeRectangle with OID: {0}", data.OID);

                // IsLoaded is cleared for the duration of the load and set again at the end. With
                // no try/finally, an exception part-way through leaves it false.
                base.IsLoaded = false;
                // A negative OID that is a key in the session's MapOids is replaced by the mapped
                // value, and the replacement is written back into the data object too. Example:
                // data.OID = -4 with MapOids[-4] = 250 gives an object with OID 250. A value of -4
                // with no entry, or any non-negative OID, is kept unchanged.
                if (data.OID < 0) {
                    if (this.SessionInstance.MapOids.ContainsKey(data.OID) == true)
                    {
                        data.OID = this.SessionInstance.MapOids[data.OID];
                    }
                }

                // SetOid runs before base.LoadData and the cache registration, so both see the
                // final OID.
                this.SetOid(data.OID);
                // The base class loads its own part of the data after the OID is set and before
                // this class copies its fields.
                base.LoadData(data);

                // Add the object to the object cache.
                // If this object has already been added, this will just return the object already in the cache.
                this.SessionInstance.ObjectCache.AddNonServerNewlyCreated(this.OID, this);

                // All thirteen fields are overwritten from the data, including Notch, which the
                // initial-data constructors never set. The values go straight into the fields, so
                // no service call is made and no rollback record is created.
                this._fieldFeatureIsBright = data.FeatureIsBright;
                this._fieldWidth = data.Width;
                this._fieldLength = data.Length;
                this._fieldSizeTolX = data.SizeTolX;
                this._fieldSizeTolY = data.SizeTolY;
                this._fieldOpen = data.Open;
                this._fieldThickness = data.Thickness;
                this._fieldThicknessTol = data.ThicknessTol;
                // Color is copied like the other fields here, whereas update notifications deliver
                // it through ColorValue instead of NewValue.
                this._fieldColor = data.Color;
                this._fieldOffsetX = data.OffsetX;
                this._fieldOffsetY = data.OffsetY;
                this._fieldRounding = data.Rounding;
                this._fieldNotch = data.Notch;
                // Resource objects are also kept in the static non-server cache, the same cache
                // OnDeserialization refills. Together with the early return above, this means a
                // resource object that is already loaded ignores later LoadData calls.
                if (this.IsResourceObject == true) {
                    // Add the object to the object cache. This is used to store
                    // objects in local and remote caches without serializing them.
                    // If this object has already been added, this will just return the object already in the cache.
                    this.SessionInstance.ObjectCache.AddStaticNonServer(this.OID, this);
                }

                // Sets the object type on every path that goes through this method; the
                // notification and association-id constructors call UpdateObjectType themselves
                // because they skip LoadData.
                UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.FidShapeRectangle);

                // Runs after all fields hold the new values but while IsLoaded is still false, so
                // the hook sees the loaded data before the object is marked as loaded.
                OnLoadDataComplete(data);

                // Object has been loaded.
                base.IsLoaded = true;
            }
        } // End of LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeRectangle data)
        

        /// <summary>
        /// Fetches fresh data from the service by OID, ParentId and ServerObjectId and passes it
        /// through LoadData. Because LoadData returns early for a loaded resource object, calling
        /// Reload on one still makes the service call but leaves its fields unchanged.
        /// </summary>
        public override void Reload() {
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting FidShapeRectangle.Reload()");
            }

            Int32 retryCount = 0;
            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts) {
                try {
                    if ((this.SessionInstance.IsServiceAlive == false) && (this.SessionInstance.IsInitializing == false)) {
                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                        continue;
                    }

                    // The same three ids identify the object to the service in every setter of
                    // this class.
                    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeRectangle data = this.GetChannel().Reload(this.OID, ParentId, ServerObjectId);

                    LoadData(data);

                    // Mark the service as alive because it successfully executed a method.
                    this.SessionInstance.IsServiceAlive = true;

                    // return so we aren't the loop.
                    return;
                } catch (CommunicationException exc) {
                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, this.SessionInstance);
                    continue;
                } catch (System.Net.Sockets.SocketException exc) {
                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, this.SessionInstance);
                    continue;
                } catch (Exception exc) {
                    Logger.DoLog("FidShapeRectangle.Reload(): Got exception!", LogLevel.Error, exc);
                    throw;
                }
            }
        } // End of Reload()

        /// <summary>
        /// Each property below follows the same pattern. The getter returns the cached field
        /// without a service call. The setter returns early on an unchanged value; otherwise it
        /// calls the service, records the old value for rollback and updates the field, all inside
        /// its own TransactionScope and retry loop. The attributes are metadata only: the setters
        /// here do not compare the value with RangeValue or DefaultValue.
        /// </summary>
        [System.ComponentModel.DefaultValue(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Specifies if lead is brighter than background (contrast)")]
        public bool FeatureIsBright {
            get {
                return this._fieldFeatureIsBright;
            }
            set {
                // No need to do anything if the value isn't changing.
                if (this._fieldFeatureIsBright == value) {
                    return;
                }

                // A new scope is opened for each assignment that changes the value, and it is
                // committed once the retry loop has ended.
                using (TransactionScope sTransactionScope = new TransactionScope(SessionInstance)) {
                    Int32 retryCount = 0;
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts) {
                        try {
                            if ((this.SessionInstance.IsServiceAlive == false) && (this.SessionInstance.IsInitializing == false)) {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                                continue;
                            }

                            // The service is called first. If it throws a non-communication
                            // exception, neither the rollback record nor the field has changed, so
                            // local state still holds the value from before the assignment.
                            GetChannel().set_FeatureIsBright(base.OID, ParentId, ServerObjectId, value);

                            // RollbackManager.Set receives the old field value, not the new one,
                            // together with the property id and this object. IUndo.Undo later gets
                            // that pair back and swaps the old value into the field.
                            this.RollbackManager.Set(_fieldFeatureIsBright, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeRectangle_FeatureIsBright, this);

                            // The field is updated last, after the service has accepted the value
                            // and the old value has been recorded.
                            this._fieldFeatureIsBright = value;

                            // Mark the service as alive because it successfully executed a method.
                            this.SessionInstance.IsServiceAlive = true;

                            // return so we aren't the loop.
                            break;
                        } catch (CommunicationException exc) {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, this.SessionInstance);
                            continue;
                        } catch (System.Net.Sockets.SocketException exc) {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, this.SessionInstance);
                            continue;
                        } catch (Exception exc) {
                            Logger.DoLog("FidShapeRectangle:bool FeatureIsBright: Got exception!", LogLevel.Error, exc);
                            throw;
                        }
                    }

                    sTransactionScope.Commit();
                }
                
            }
        }
        /// <summary>
        /// Doubles use Equals for the no-change test, so assigning 0.3 to a Width of 0.3 returns at
        /// once. Because double.Equals treats NaN as equal to NaN, assigning NaN to a field that
        /// already holds NaN also sends nothing, whereas == would return false there.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 300)]
        [System.ComponentModel.DefaultValue(0.3)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Width")]
        public double Width {
            get {
                return this._fieldWidth;
            }
            set {
                // No need to do anything if the value isn't changing.
                if (this._fieldWidth.Equals(value)) {
                    return;
                }

                using (TransactionScope sTransactionScope = new TransactionScope(SessionInstance)) {
                    Int32 retryCount = 0;
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts) {
                        try {
                            if ((this.SessionInstance.IsServiceAlive == false) && (this.SessionInstance.IsInitializing == false)) {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                                continue;
                            }

                            // (Double)value is an identity cast, because double and Double are the
                            // same type.
                            GetChannel().set_Width(base.OID, ParentId, ServerObjectId, (Double)value);

                            this.RollbackManager.Set(_fieldWidth, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeRectangle_Width, this);

                            this._fieldWidth = value;

                            // Mark the service as alive because it successfully executed a method.
                            this.SessionInstance.IsServiceAlive = true;

                            // return so we aren't the loop.
                            break;
                        } catch (CommunicationException exc) {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, this.SessionInstance);
                            continue;
                        } catch (System.Net.Sockets.SocketException exc) {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, this.SessionInstance);
                            continue;
                        } catch (Exception exc) {
                            Logger.DoLog("FidShapeRectangle:double Width: Got exception!", LogLevel.Error, exc);
                            throw;
                        }
                    }

                    sTransactionScope.Commit();
                }
                
            }
        }
        /// <summary>
        /// Length and Width are sent and recorded independently. Changing both takes two service
        /// calls, two transaction scopes and two rollback records, and undoing one leaves the other
        /// as set.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 300)]
        [System.ComponentModel.DefaultValue(1.6)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Length")]
        public double Length {
            get {
                return this._fieldLength;
            }
            set {
                // No need to do anything if the value isn't changing.
                if (this._fieldLength.Equals(value)) {
                    return;
                }

                using (TransactionScope sTransactionScope = new TransactionScope(SessionInstance)) {
                    Int32 retryCount = 0;
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts) {
                        try {
                            if ((this.SessionInstance.IsServiceAlive == false) && (this.SessionInstance.IsInitializing == false)) {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                                continue;
                            }

                            GetChannel().set_Length(base.OID, ParentId, ServerObjectId, (Double)value);

                            this.RollbackManager.Set(_fieldLength, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeRectangle_Length, this);

                            this._fieldLength = value;

                            // Mark the service as alive because it successfully executed a method.
                            this.SessionInstance.IsServiceAlive = true;

                            // return so we aren't the loop.
                            break;
                        } catch (CommunicationException exc) {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, this.SessionInstance);
                            continue;
                        } catch (System.Net.Sockets.SocketException exc) {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, this.SessionInstance);
                            continue;
                        } catch (Exception exc) {
                            Logger.DoLog("FidShapeRectangle:double Length: Got exception!", LogLevel.Error, exc);
                            throw;
                        }
                    }

                    sTransactionScope.Commit();
                }
                
            }
        }
        /// <summary>
        /// Each tolerance setter stands alone; a change to SizeTolX alone is one service call and
        /// one rollback entry keyed by FidShapeRectangle_SizeTolX.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 100)]
        [System.ComponentModel.DefaultValue(0.2)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("SizeTolX")]
        public double SizeTolX {
            get {
                return this._fieldSizeTolX;
            }
            set {
                // No need to do anything if the value isn't changing.
                if (this._fieldSizeTolX.Equals(value)) {
                    return;
                }

                using (TransactionScope sTransactionScope = new TransactionScope(SessionInstance)) {
                    Int32 retryCount = 0;
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts) {
                        try {
                            if ((this.SessionInstance.IsServiceAlive == false) && (this.SessionInstance.IsInitializing == false)) {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                                continue;
                            }

                            GetChannel().set_SizeTolX(base.OID, ParentId, ServerObjectId, (Double)value);

                            this.RollbackManager.Set(_fieldSizeTolX, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeRectangle_SizeTolX, this);

                            this._fieldSizeTolX = value;

                            // Mark the service as alive because it successfully executed a method.
                            this.SessionInstance.IsServiceAlive = true;

                            // return so we aren't the loop.
                            break;
                        } catch (CommunicationException exc) {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, this.SessionInstance);
                            continue;
                        } catch (System.Net.Sockets.SocketException exc) {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, this.SessionInstance);
                            continue;
                        } catch (Exception exc) {
                            Logger.DoLog("FidShapeRectangle:double SizeTolX: Got exception!", LogLevel.Error, exc);
                            throw;
                        }
                    }

                    sTransactionScope.Commit();
                }
                
            }
        }
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 100)]
        [System.ComponentModel.DefaultValue(0.05)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("SizeTolY")]
        public double SizeTolY {
            get {
                return this._fieldSizeTolY;
            }
            set {
                // No need to do anything if the value isn't changing.
                if (this._fieldSizeTolY.Equals(value)) {
                    return;
                }

                using (TransactionScope sTransactionScope = new TransactionScope(SessionInstance)) {
                    Int32 retryCount = 0;
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts) {
                        try {
                            if ((this.SessionInstance.IsServiceAlive == false) && (this.SessionInstance.IsInitializing == false)) {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                                continue;
                            }

                            GetChannel().set_SizeTolY(base.OID, ParentId, ServerObjectId, (Double)value);

                            this.RollbackManager.Set(_fieldSizeTolY, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeRectangle_SizeTolY, this);

                            this._fieldSizeTolY = value;

                            // Mark the service as alive because it successfully executed a method.
                            this.SessionInstance.IsServiceAlive = true;

                            // return so we aren't the loop.
                            break;
                        } catch (CommunicationException exc) {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, this.SessionInstance);
                            continue;
                        } catch (System.Net.Sockets.SocketException exc) {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, this.SessionInstance);
                            continue;
                        } catch (Exception exc) {
                            Logger.DoLog("FidShapeRectangle:double SizeTolY: Got exception!", LogLevel.Error, exc);
                            throw;
                        }
                    }

                    sTransactionScope.Commit();
                }
                
            }
        }
        /// <summary>
        /// Booleans use == for the no-change test, so setting Open to its current value returns
        /// before any scope is opened or service call made.
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Open or closed")]
        public bool Open {
            get {
                return this._fieldOpen;
            }
            set {
                // No need to do anything if the value isn't changing.
                if (this._fieldOpen == value) {
                    return;
                }

                using (TransactionScope sTransactionScope = new TransactionScope(SessionInstance)) {
                    Int32 retryCount = 0;
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts) {
                        try {
                            if ((this.SessionInstance.IsServiceAlive == false) && (this.SessionInstance.IsInitializing == false)) {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                                continue;
                            }

                            GetChannel().set_Open(base.OID, ParentId, ServerObjectId, value);

                            this.RollbackManager.Set(_fieldOpen, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeRectangle_Open, this);

                            this._fieldOpen = value;

                            // Mark the service as alive because it successfully executed a method.
                            this.SessionInstance.IsServiceAlive = true;

                            // return so we aren't the loop.
                            break;
                        } catch (CommunicationException exc) {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, this.SessionInstance);
                            continue;
                        } catch (System.Net.Sockets.SocketException exc) {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, this.SessionInstance);
                            continue;
                        } catch (Exception exc) {
                            Logger.DoLog("FidShapeRectangle:bool Open: Got exception!", LogLevel.Error, exc);
                            throw;
                        }
                    }

                    sTransactionScope.Commit();
                }
                
            }
        }
        /// <summary>
        /// Thickness and ThicknessTol are stored whatever the value of Open; nothing in this class
        /// links them.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 100)]
        [System.ComponentModel.DefaultValue(0.1)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Thickness of the feature if open")]
        public double Thickness {
            get {
                return this._fieldThickness;
            }
            set {
                // No need to do anything if the value isn't changing.
                if (this._fieldThickness.Equals(value)) {
                    return;
                }

                using (TransactionScope sTransactionScope = new TransactionScope(SessionInstance)) {
                    Int32 retryCount = 0;
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts) {
                        try {
                            if ((this.SessionInstance.IsServiceAlive == false) && (this.SessionInstance.IsInitializing == false)) {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                                continue;
                            }

                            GetChannel().set_Thickness(base.OID, ParentId, ServerObjectId, (Double)value);

                            this.RollbackManager.Set(_fieldThickness, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeRectangle_Thickness, this);

                            this._fieldThickness = value;

                            // Mark the service as alive because it successfully executed a method.
                            this.SessionInstance.IsServiceAlive = true;

                            // return so we aren't the loop.
                            break;
                        } catch (CommunicationException exc) {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, this.SessionInstance);
                            continue;
                        } catch (System.Net.Sockets.SocketException exc) {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, this.SessionInstance);
                            continue;
                        } catch (Exception exc) {
                            Logger.DoLog("FidShapeRectangle:double Thickness: Got exception!", LogLevel.Error, exc);
                            throw;
                        }
                    }

                    sTransactionScope.Commit();
                }
                
            }
        }
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 100)]
        [System.ComponentModel.DefaultValue(0.01)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Thickness tolerance")]
        public double ThicknessTol {
            get {
                return this._fieldThicknessTol;
            }
            set {
                // No need to do anything if the value isn't changing.
                if (this._fieldThicknessTol.Equals(value)) {
                    return;
                }

                using (TransactionScope sTransactionScope = new TransactionScope(SessionInstance)) {
                    Int32 retryCount = 0;
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts) {
                        try {
                            if ((this.SessionInstance.IsServiceAlive == false) && (this.SessionInstance.IsInitializing == false)) {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                                continue;
                            }

                            GetChannel().set_ThicknessTol(base.OID, ParentId, ServerObjectId, (Double)value);

                            this.RollbackManager.Set(_fieldThicknessTol, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeRectangle_ThicknessTol, this);

                            this._fieldThicknessTol = value;

                            // Mark the service as alive because it successfully executed a method.
                            this.SessionInstance.IsServiceAlive = true;

                            // return so we aren't the loop.
                            break;
                        } catch (CommunicationException exc) {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, this.SessionInstance);
                            continue;
                        } catch (System.Net.Sockets.SocketException exc) {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, this.SessionInstance);
                            continue;
                        } catch (Exception exc) {
                            Logger.DoLog("FidShapeRectangle:double ThicknessTol: Got exception!", LogLevel.Error, exc);
                            throw;
                        }
                    }

                    sTransactionScope.Commit();
                }
                
            }
        }
        /// <summary>
        /// The no-change test uses the Color equality operator, which also compares the name and
        /// known-color state. A named color and an ARGB color with the same components therefore
        /// count as different, and the new one is sent.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [System.ComponentModel.DefaultValue(null)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Changes an object's color")]
        public global::System.Drawing.Color Color {
            get {
                return this._fieldColor;
            }
            set {
                // No need to do anything if the value isn't changing.
                if (this._fieldColor == value) {
                    return;
                }

                using (TransactionScope sTransactionScope = new TransactionScope(SessionInstance)) {
                    Int32 retryCount = 0;
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts) {
                        try {
                            if ((this.SessionInstance.IsServiceAlive == false) && (this.SessionInstance.IsInitializing == false)) {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                                continue;
                            }

                            GetChannel().set_Color(base.OID, ParentId, ServerObjectId, value);

                            // The old Color is boxed here; Undo later unboxes it with
                            // (Color)rollbackValue.
                            this.RollbackManager.Set(_fieldColor, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeRectangle_Color, this);

                            this._fieldColor = value;

                            // Mark the service as alive because it successfully executed a method.
                            this.SessionInstance.IsServiceAlive = true;

                            // return so we aren't the loop.
                            break;
                        } catch (CommunicationException exc) {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, this.SessionInstance);
                            continue;
                        } catch (System.Net.Sockets.SocketException exc) {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, this.SessionInstance);
                            continue;
                        } catch (Exception exc) {
                            Logger.DoLog("FidShapeRectangle:System.Drawing.Color Color: Got exception!", LogLevel.Error, exc);
                            throw;
                        }
                    }

                    sTransactionScope.Commit();
                }
                
            }
        }
        /// <summary>
        /// OffsetX and OffsetY are the two properties whose RangeValue allows negative values (-100
        /// to 100). Their DefaultValue is the int 0, while the fields start at 0d.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(-100, 100)]
        [System.ComponentModel.DefaultValue(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("OffsetX")]
        public double OffsetX {
            get {
                return this._fieldOffsetX;
            }
            set {
                // No need to do anything if the value isn't changing.
                if (this._fieldOffsetX.Equals(value)) {
                    return;
                }

                using (TransactionScope sTransactionScope = new TransactionScope(SessionInstance)) {
                    Int32 retryCount = 0;
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts) {
                        try {
                            if ((this.SessionInstance.IsServiceAlive == false) && (this.SessionInstance.IsInitializing == false)) {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                                continue;
                            }

                            GetChannel().set_OffsetX(base.OID, ParentId, ServerObjectId, (Double)value);

                            this.RollbackManager.Set(_fieldOffsetX, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeRectangle_OffsetX, this);

                            this._fieldOffsetX = value;

                            // Mark the service as alive because it successfully executed a method.
                            this.SessionInstance.IsServiceAlive = true;

                            // return so we aren't the loop.
                            break;
                        } catch (CommunicationException exc) {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, this.SessionInstance);
                            continue;
                        } catch (System.Net.Sockets.SocketException exc) {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, this.SessionInstance);
                            continue;
                        } catch (Exception exc) {
                            Logger.DoLog("FidShapeRectangle:double OffsetX: Got exception!", LogLevel.Error, exc);
                            throw;
                        }
                    }

                    sTransactionScope.Commit();
                }
                
            }
        }
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(-100, 100)]
        [System.ComponentModel.DefaultValue(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("OffsetY")]
        public double OffsetY {
            get {
                return this._fieldOffsetY;
            }
            set {
                // No need to do anything if the value isn't changing.
                if (this._fieldOffsetY.Equals(value)) {
                    return;
                }

                using (TransactionScope sTransactionScope = new TransactionScope(SessionInstance)) {
                    Int32 retryCount = 0;
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts) {
                        try {
                            if ((this.SessionInstance.IsServiceAlive == false) && (this.SessionInstance.IsInitializing == false)) {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                                continue;
                            }

                            GetChannel().set_OffsetY(base.OID, ParentId, ServerObjectId, (Double)value);

                            this.RollbackManager.Set(_fieldOffsetY, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeRectangle_OffsetY, this);

                            this._fieldOffsetY = value;

                            // Mark the service as alive because it successfully executed a method.
                            this.SessionInstance.IsServiceAlive = true;

                            // return so we aren't the loop.
                            break;
                        } catch (CommunicationException exc) {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, this.SessionInstance);
                            continue;
                        } catch (System.Net.Sockets.SocketException exc) {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, this.SessionInstance);
                            continue;
                        } catch (Exception exc) {
                            Logger.DoLog("FidShapeRectangle:double OffsetY: Got exception!", LogLevel.Error, exc);
                            throw;
                        }
                    }

                    sTransactionScope.Commit();
                }
                
            }
        }
        /// <summary>
        /// The RangeValue attribute allows 0 to 150 here, and, as with the other properties, the
        /// setter sends the value without checking it.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 150)]
        [System.ComponentModel.DefaultValue(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Rounding in the edges of the rectangle.")]
        public double Rounding {
            get {
                return this._fieldRounding;
            }
            set {
                // No need to do anything if the value isn't changing.
                if (this._fieldRounding.Equals(value)) {
                    return;
                }

                using (TransactionScope sTransactionScope = new TransactionScope(SessionInstance)) {
                    Int32 retryCount = 0;
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts) {
                        try {
                            if ((this.SessionInstance.IsServiceAlive == false) && (this.SessionInstance.IsInitializing == false)) {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                                continue;
                            }

                            GetChannel().set_Rounding(base.OID, ParentId, ServerObjectId, (Double)value);

                            this.RollbackManager.Set(_fieldRounding, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeRectangle_Rounding, this);

                            this._fieldRounding = value;

                            // Mark the service as alive because it successfully executed a method.
                            this.SessionInstance.IsServiceAlive = true;

                            // return so we aren't the loop.
                            break;
                        } catch (CommunicationException exc) {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, this.SessionInstance);
                            continue;
                        } catch (System.Net.Sockets.SocketException exc) {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, this.SessionInstance);
                            continue;
                        } catch (Exception exc) {
                            Logger.DoLog("FidShapeRectangle:double Rounding: Got exception!", LogLevel.Error, exc);
                            throw;
                        }
                    }

                    sTransactionScope.Commit();
                }
                
            }
        }
        /// <summary>
        /// Notch has no constructor parameter, so it changes only through this setter, LoadData,
        /// update notifications and Undo.
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Relevant for oblong holes.")]
        public bool Notch {
            get {
                return this._fieldNotch;
            }
            set {
                // No need to do anything if the value isn't changing.
                if (this._fieldNotch == value) {
                    return;
                }

                using (TransactionScope sTransactionScope = new TransactionScope(SessionInstance)) {
                    Int32 retryCount = 0;
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts) {
                        try {
                            if ((this.SessionInstance.IsServiceAlive == false) && (this.SessionInstance.IsInitializing == false)) {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                                continue;
                            }

                            GetChannel().set_Notch(base.OID, ParentId, ServerObjectId, value);

                            this.RollbackManager.Set(_fieldNotch, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeRectangle_Notch, this);

                            this._fieldNotch = value;

                            // Mark the service as alive because it successfully executed a method.
                            this.SessionInstance.IsServiceAlive = true;

                            // return so we aren't the loop.
                            break;
                        } catch (CommunicationException exc) {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, this.SessionInstance);
                            continue;
                        } catch (System.Net.Sockets.SocketException exc) {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, this.SessionInstance);
                            continue;
                        } catch (Exception exc) {
                            Logger.DoLog("FidShapeRectangle:bool Notch: Got exception!", LogLevel.Error, exc);
                            throw;
                        }
                    }

                    sTransactionScope.Commit();
                }
                
            }
        }


        /// <summary>
        /// Tells the service that this object's association has changed, passing the stored
        /// association id as an Int32. It uses the same liveness check and retry policy as the
        /// other service calls, but no TransactionScope.
        /// </summary>
        protected override void OnUpdatedAssociation() {
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting FidShapeRectangle.OnUpdatedAssociation()");
            }

            Int32 retryCount = 0;
            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts) {
                try {
                    if ((this.SessionInstance.IsServiceAlive == false) && (this.SessionInstance.IsInitializing == false)) {
                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                        continue;
                    }


                    // The first and third arguments are both ServerObjectId, the second is
                    // ParentId, and the last is _aid converted to Int32.
                    GetChannel().AssociationChanged_Int(ServerObjectId, this.ParentId, ServerObjectId, (Int32)_aid);

                    // Mark the service as alive because it successfully executed a method.
                    this.SessionInstance.IsServiceAlive = true;

                    // return so we aren't the loop.
                    return;
                } catch (CommunicationException exc) {
                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, this.SessionInstance);
                    continue;
                } catch (System.Net.Sockets.SocketException exc) {
                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, this.SessionInstance);
                    continue;
                } catch (Exception exc) {
                    Logger.DoLog("FidShapeRectangle.OnUpdatedAssociation(): Got exception!", LogLevel.Error, exc);
                    throw;
                }
            }
        } // End of OnUpdatedAssociation()

        // Web service method
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IFidShapeRectangle GetChannel() {
            // Looks up the channel by contract name and the object's session on every call rather
            // than keeping it in a field, so nothing channel-related is stored in the object or
            // serialized with it.
            return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IFidShapeRectangle>("IFidShapeRectangle", this.SessionInstance);
        } // End of GetChannel()

        /// <summary>
        /// Explicit IProxy implementation: callers that hold the object as IProxy get the same
        /// channel the setters use.
        /// </summary>
        object IProxy.GetProxy() {
            return GetChannel();
        }

        /// <summary>
        /// Create notifications for sub-objects go straight to the custom hook; this class handles
        /// none of them itself.
        /// </summary>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate) {
            OnCustomProcessCreateNotification(notificationCreate);
        } // End of ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)

        /// <summary>
        /// Returns whatever OnCustomProcessDeleteSubObjectNotification returns; the false assigned
        /// first is always replaced.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid) {
            bool bRetVal = false;
            bRetVal = OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
            return bRetVal;
        }

        /// <summary>
        /// Applies server-pushed property changes packet by packet, in the order received. For a
        /// packet naming one of this class's properties, SetVersionAndUpdate gets the property id,
        /// the packet's version and the field by reference, so it can write the new value straight
        /// into the field.
        /// </summary>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate) {
            foreach(NotificationUpdatePacket notificationUpdatePacket in notificationUpdate.Packets){
            	// The version is read once per packet and passed to SetVersionAndUpdate; the Color
            	// case does not use it.
            	Int32 version = notificationUpdatePacket.Version;
                // PropertyId_Int is cast to PropertyId, and numbers that match none of the
                // thirteen cases go to the default branch.
                switch ((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)notificationUpdatePacket.PropertyId_Int) {
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeRectangle_FeatureIsBright:
                        // NewValue is unboxed with an exact-type cast, so the packet must hold a
                        // boxed bool here and a boxed double in the numeric cases. A boxed int,
                        // for example, throws InvalidCastException.
                        this.SetVersionAndUpdate<bool>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeRectangle_FeatureIsBright, version, ref this._fieldFeatureIsBright, (bool)notificationUpdatePacket.NewValue);
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeRectangle_Width:
                        this.SetVersionAndUpdate<double>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeRectangle_Width, version, ref this._fieldWidth, (double)notificationUpdatePacket.NewValue);
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeRectangle_Length:
                        this.SetVersionAndUpdate<double>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeRectangle_Length, version, ref this._fieldLength, (double)notificationUpdatePacket.NewValue);
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeRectangle_SizeTolX:
                        this.SetVersionAndUpdate<double>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeRectangle_SizeTolX, version, ref this._fieldSizeTolX, (double)notificationUpdatePacket.NewValue);
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeRectangle_SizeTolY:
                        this.SetVersionAndUpdate<double>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeRectangle_SizeTolY, version, ref this._fieldSizeTolY, (double)notificationUpdatePacket.NewValue);
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeRectangle_Open:
                        this.SetVersionAndUpdate<bool>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeRectangle_Open, version, ref this._fieldOpen, (bool)notificationUpdatePacket.NewValue);
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeRectangle_Thickness:
                        this.SetVersionAndUpdate<double>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeRectangle_Thickness, version, ref this._fieldThickness, (double)notificationUpdatePacket.NewValue);
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeRectangle_ThicknessTol:
                        this.SetVersionAndUpdate<double>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeRectangle_ThicknessTol, version, ref this._fieldThicknessTol, (double)notificationUpdatePacket.NewValue);
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeRectangle_Color:
                        // Color is read from ColorValue rather than NewValue and assigned
                        // directly, without SetVersionAndUpdate, so the packet's version is not
                        // passed on for this property.
                        this._fieldColor = (global::System.Drawing.Color)notificationUpdatePacket.ColorValue;
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeRectangle_OffsetX:
                        this.SetVersionAndUpdate<double>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeRectangle_OffsetX, version, ref this._fieldOffsetX, (double)notificationUpdatePacket.NewValue);
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeRectangle_OffsetY:
                        this.SetVersionAndUpdate<double>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeRectangle_OffsetY, version, ref this._fieldOffsetY, (double)notificationUpdatePacket.NewValue);
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeRectangle_Rounding:
                        this.SetVersionAndUpdate<double>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeRectangle_Rounding, version, ref this._fieldRounding, (double)notificationUpdatePacket.NewValue);
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeRectangle_Notch:
                        this.SetVersionAndUpdate<bool>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeRectangle_Notch, version, ref this._fieldNotch, (bool)notificationUpdatePacket.NewValue);
                        break;
                    // Property ids outside this class's list go to
                    // OnCustomProcessUpdateNotification, one packet at a time.
                    default:
                        OnCustomProcessUpdateNotification(notificationUpdatePacket);
                        break;
                }
            }
        } // End of ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)

        /// <summary>
        /// Public lookup by OID. It logs the start at debug level, delegates to InternalFindObject
        /// and logs the result in finally, found or not. After an exception, the finally block logs
        /// "did not find" before the exception propagates.
        /// </summary>
        public override IObject FindObject(int nOid) {
            IObject objRetVal = null;

            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting FidShapeRectangle[{1}]:FindObject({0})", nOid, OID);
            }

            try {
                objRetVal = this.InternalFindObject(nOid);
            } catch (Exception exc) {
                Logger.DoLog("FidShapeRectangle.FindObject(): Got exception!", LogLevel.Error, exc);
                throw;
            } finally {
                if (objRetVal != null) {
                    Logger.DoLog("FidShapeRectangle[{2}].FindObject({0}) found object type: {1}", nOid, objRetVal.GetType().Name, OID);
                }
                else {
                    Logger.DoLog("FidShapeRectangle[{1}].FindObject({0}) did not find Object", nOid, OID);
                }
            }

            return objRetVal;
        }

        /// <summary>
        /// Same wrapper shape as FindObject, over InternalFindObjectDeep.
        /// </summary>
        public override IObject FindObjectDeep(int nOid) {
            IObject objRetVal = null;

            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting FidShapeRectangle[{1}]:FindObjectDeep({0})", nOid, OID);
            }

            try {
                objRetVal = this.InternalFindObjectDeep(nOid);
            } catch (Exception exc) {
                Logger.DoLog("FidShapeRectangle.FindObjectDeep(): Got exception!", LogLevel.Error, exc);
                throw;
            } finally {
                if (objRetVal != null) {
                    Logger.DoLog("FidShapeRectangle[{2}].FindObjectDeep({0}) found object type: {1}", nOid, objRetVal.GetType().Name, OID);
                }
                else {
                    Logger.DoLog("FidShapeRectangle[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
                }
            }

            return objRetVal;
        }

        /// <summary>
        /// Collects server objects below this one into dictServerObjects, filling the dictionary in
        /// place. The closing log reports its total Count, which includes any entries the caller
        /// had already put in.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects) {
            // The null check comes before the try, so a null dictionary fails with
            // ArgumentNullException and is not logged by this method.
            if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting FidShapeRectangle[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);
            }

            try {
                this.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            } catch (Exception exc) {
                Logger.DoLog("FidShapeRectangle.GetChildServerObjects(): Got exception!", LogLevel.Error, exc);
                throw;
            } finally {
                // Logged even when the call failed, with the dictionary's Count at that moment.
                Logger.DoLog("FidShapeRectangle[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
            }
        }

        /// <summary>
        /// Fills childObjects in place. Like GetChildServerObjects, it rejects a null list up front
        /// and logs and rethrows any other failure.
        /// </summary>
        public override void GetChildSubObjects(List<IObject> childObjects) {
            if (childObjects == null) throw new ArgumentNullException("childObjects");
            try {
                this.InternalGetChildSubObjects(childObjects);
            } catch (Exception exc) {
                Logger.DoLog("FidShapeRectangle.GetChildSubObjects(): Got exception!", LogLevel.Error, exc);
                throw;
            }
        }

        /// <summary>
        /// Lookup by server object id. InternalFindServerObject has no self-match, so the answer
        /// comes entirely from the hook.
        /// </summary>
        public override IObject FindServerObject(int nServerObjectId) {
            IObject objRetVal = null;

            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting FidShapeRectangle[{1}]:FindServerObject({0})", nServerObjectId, OID);
            }

            try {
                objRetVal = this.InternalFindServerObject(nServerObjectId);

            } catch (Exception exc) {
                Logger.DoLog("FidShapeRectangle.FindServerObject(): Got exception!", LogLevel.Error, exc);
                throw;
            } finally {
                if (objRetVal != null) {
                    Logger.DoLog("FidShapeRectangle[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, objRetVal.GetType().Name, OID);
                }
                else {
                    Logger.DoLog("FidShapeRectangle[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
                }
            }

            return objRetVal;
        }

        /// <summary>
        /// Logs its boolean result in finally; if the internal call throws, the logged result is
        /// the initial false.
        /// </summary>
        public override bool IsReferencedInHierarchy(int nOid) {
            bool objRetVal = false;

            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting FidShapeRectangle[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
            }

            try {
                objRetVal = this.InternalIsReferencedInHierarchy(nOid);

            } catch (Exception exc) {
                Logger.DoLog("FidShapeRectangle.IsReferencedInHierarchy(): Got exception!", LogLevel.Error, exc);
                throw;
            } finally {
                Logger.DoLog("FidShapeRectangle[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, objRetVal, OID);
            }

            return objRetVal;
        }

        /// <summary>
        /// Applies one rollback step. The first item of the operation names a property and holds
        /// the value RollbackManager.Set recorded, and the matching field is swapped with it. Only
        /// operation[0] is read, and the field is written directly rather than through the property
        /// setter, so no service call is made and no new rollback record is created.
        /// </summary>
        void IUndo.Undo(UndoOperation operation) {
            var rollbackItem = operation[0];

            Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId rollbackPropertyId = rollbackItem.Id;
            object rollbackValue = rollbackItem.Value;
            switch (rollbackPropertyId) {
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeRectangle_FeatureIsBright:
                    // The log shows the current field value before the swap and the recorded value
                    // being restored, under the "Undo" category.
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + rollbackPropertyId + "] Value ] [" + _fieldFeatureIsBright + "] Orig Value = [" + rollbackValue + "].", "Undo");
                    // The current value is boxed before the field is overwritten. The (bool) cast
                    // requires the recorded value to be a boxed bool, which is what the
                    // FeatureIsBright setter records.
                    object rollbackSwapValue_fieldFeatureIsBright = this._fieldFeatureIsBright;
                    this._fieldFeatureIsBright = (bool)rollbackValue;
                    rollbackValue = rollbackSwapValue_fieldFeatureIsBright;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeRectangle_Width:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + rollbackPropertyId + "] Value ] [" + _fieldWidth + "] Orig Value = [" + rollbackValue + "].", "Undo");
                    // Example: Width was 0.3 and was set to 0.5, so the recorded value is 0.3;
                    // Undo puts _fieldWidth back to 0.3 without telling the service.
                    object rollbackSwapValue_fieldWidth = this._fieldWidth;
                    this._fieldWidth = (double)rollbackValue;
                    rollbackValue = rollbackSwapValue_fieldWidth;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeRectangle_Length:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + rollbackPropertyId + "] Value ] [" + _fieldLength + "] Orig Value = [" + rollbackValue + "].", "Undo");
                    object rollbackSwapValue_fieldLength = this._fieldLength;
                    this._fieldLength = (double)rollbackValue;
                    rollbackValue = rollbackSwapValue_fieldLength;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeRectangle_SizeTolX:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + rollbackPropertyId + "] Value ] [" + _fieldSizeTolX + "] Orig Value = [" + rollbackValue + "].", "Undo");
                    object rollbackSwapValue_fieldSizeTolX = this._fieldSizeTolX;
                    this._fieldSizeTolX = (double)rollbackValue;
                    rollbackValue = rollbackSwapValue_fieldSizeTolX;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeRectangle_SizeTolY:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + rollbackPropertyId + "] Value ] [" + _fieldSizeTolY + "] Orig Value = [" + rollbackValue + "].", "Undo");
                    object rollbackSwapValue_fieldSizeTolY = this._fieldSizeTolY;
                    this._fieldSizeTolY = (double)rollbackValue;
                    rollbackValue = rollbackSwapValue_fieldSizeTolY;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeRectangle_Open:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + rollbackPropertyId + "] Value ] [" + _fieldOpen + "] Orig Value = [" + rollbackValue + "].", "Undo");
                    object rollbackSwapValue_fieldOpen = this._fieldOpen;
                    this._fieldOpen = (bool)rollbackValue;
                    rollbackValue = rollbackSwapValue_fieldOpen;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeRectangle_Thickness:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + rollbackPropertyId + "] Value ] [" + _fieldThickness + "] Orig Value = [" + rollbackValue + "].", "Undo");
                    object rollbackSwapValue_fieldThickness = this._fieldThickness;
                    this._fieldThickness = (double)rollbackValue;
                    rollbackValue = rollbackSwapValue_fieldThickness;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeRectangle_ThicknessTol:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + rollbackPropertyId + "] Value ] [" + _fieldThicknessTol + "] Orig Value = [" + rollbackValue + "].", "Undo");
                    object rollbackSwapValue_fieldThicknessTol = this._fieldThicknessTol;
                    this._fieldThicknessTol = (double)rollbackValue;
                    rollbackValue = rollbackSwapValue_fieldThicknessTol;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeRectangle_Color:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + rollbackPropertyId + "] Value ] [" + _fieldColor + "] Orig Value = [" + rollbackValue + "].", "Undo");
                    object rollbackSwapValue_fieldColor = this._fieldColor;
                    this._fieldColor = (global::System.Drawing.Color)rollbackValue;
                    rollbackValue = rollbackSwapValue_fieldColor;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeRectangle_OffsetX:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + rollbackPropertyId + "] Value ] [" + _fieldOffsetX + "] Orig Value = [" + rollbackValue + "].", "Undo");
                    object rollbackSwapValue_fieldOffsetX = this._fieldOffsetX;
                    this._fieldOffsetX = (double)rollbackValue;
                    rollbackValue = rollbackSwapValue_fieldOffsetX;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeRectangle_OffsetY:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + rollbackPropertyId + "] Value ] [" + _fieldOffsetY + "] Orig Value = [" + rollbackValue + "].", "Undo");
                    object rollbackSwapValue_fieldOffsetY = this._fieldOffsetY;
                    this._fieldOffsetY = (double)rollbackValue;
                    rollbackValue = rollbackSwapValue_fieldOffsetY;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeRectangle_Rounding:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + rollbackPropertyId + "] Value ] [" + _fieldRounding + "] Orig Value = [" + rollbackValue + "].", "Undo");
                    object rollbackSwapValue_fieldRounding = this._fieldRounding;
                    this._fieldRounding = (double)rollbackValue;
                    rollbackValue = rollbackSwapValue_fieldRounding;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeRectangle_Notch:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + rollbackPropertyId + "] Value ] [" + _fieldNotch + "] Orig Value = [" + rollbackValue + "].", "Undo");
                    object rollbackSwapValue_fieldNotch = this._fieldNotch;
                    this._fieldNotch = (bool)rollbackValue;
                    rollbackValue = rollbackSwapValue_fieldNotch;
                    break;
                // Property ids that do not belong to this class are passed to OnCustomUndo
                // together with the recorded value.
                default:
                    rollbackValue = OnCustomUndo(rollbackPropertyId, rollbackValue);
                    break;
            }
        }

        #region Internal Methods
        /// <summary>
        /// Returns this when the OID matches; otherwise OnInternalFindObject decides. Exceptions
        /// are logged and rethrown here, so FindObject logs the same failure a second time.
        /// </summary>
        public override IObject InternalFindObject(int nOid) {
            try {

                if (OID == nOid) {
                    return this;
                }

                IObject objFound = null;
                objFound = this.OnInternalFindObject(nOid);
                return objFound;
            } catch (Exception exc) {
                Logger.DoLog("FidShapeRectangle.InternalFindObject(): Got exception!", LogLevel.Error, exc);
                throw;
            }
        } // End of InternalFindObject(int nOid)

        /// <summary>
        /// Same self-check as InternalFindObject, with the deep hook deciding everything else; the
        /// null first assigned to objFound is replaced by the hook's result.
        /// </summary>
        public override IObject InternalFindObjectDeep(int nOid) {
            try {
                IObject objFound = null;
                if (OID == nOid) {
                    return this;
                }

                objFound = this.OnInternalFindObjectDeep(nOid);
                return objFound;
            } catch (Exception exc) {
                Logger.DoLog("FidShapeRectangle.InternalFindObjectDeep(): Got exception!", LogLevel.Error, exc);
                throw;
            }
        } // End of InternalFindObjectDeep(int nOid)

        /// <summary>
        /// Makes no comparison with this object's own ids; the result is whatever
        /// OnInternalFindServerObject returns.
        /// </summary>
        public override IObject InternalFindServerObject(int nServerObjectId) {
            try {
                IObject objFound = null;
                objFound = this.OnInternalFindServerObject(nServerObjectId);
                return objFound;
            } catch (Exception exc) {
                Logger.DoLog("FidShapeRectangle.InternalFindServerObject(): Got exception!", LogLevel.Error, exc);
                throw;
            }
        } // End of InternalFindServerObject(int nServerObjectId)

        /// <summary>
        /// nHierarchyLevel is a value parameter, so raising it here affects only what the hook
        /// receives. A call with level 0 passes 1 to OnInternalGetChildServerObjects, while the
        /// caller's variable stays 0.
        /// </summary>
        public override  void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects) {
            try {
                // increment the hierarchy level
                nHierarchyLevel = nHierarchyLevel + 1;
                this.OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            } catch (Exception exc) {
                Logger.DoLog("FidShapeRectangle.InternalGetChildServerObjects(): Got exception!", LogLevel.Error, exc);
                throw;
            }
        } // End of InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)

        /// <summary>
        /// Adds this object first and then lets the hook add descendants, so the list starts with
        /// this object. Nothing checks for entries already present, so calling twice with the same
        /// list adds this object twice.
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects) {
            try {
                // Add this to the list
                childObjects.Add((IObject)this);

                this.OnInternalGetChildSubObjects(childObjects);

            } catch (Exception exc) {
                Logger.DoLog("FidShapeRectangle.InternalGetChildSubObjects(): Got exception!", LogLevel.Error, exc);
                throw;
            }
        } // End of InternalGetChildSubObjects(List<IObject> childObjects)

        /// <summary>
        /// Returns true when the OID is this object's own; otherwise the hook decides for the
        /// sub-objects.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(int nOid) {
            try {
                // see if any of our sub-objects are referenced.
                if (OID == nOid) {
                    return true;
                }

                return this.OnInternalIsReferencedInHierarchy(nOid);
            } catch (Exception exc) {
                Logger.DoLog("FidShapeRectangle.InternalIsReferencedInHierarchy(): Got exception!", LogLevel.Error, exc);
                throw;
            }
        } // End of InternalIsReferencedInHierarchy(int nOid)
        #endregion
    } // End of class FidShapeRectangle
} // End of namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
