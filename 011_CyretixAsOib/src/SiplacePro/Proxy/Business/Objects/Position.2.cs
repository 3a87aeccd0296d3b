/*
 * Keeps a client-side copy of a server-held position: the handedness, the X, Y and Z offsets and
 * the rotation angle, all reached through a per-session service channel. The constructors ask the
 * server to create the object, or build it from data or notifications already received, and then
 * fill the fields through LoadData. Each property setter writes to the server first, then records
 * the old value with RollbackManager, then updates the local field. IUndo.Undo swaps a recorded
 * value back in, and update notifications overwrite fields through SetVersionAndUpdate. Every
 * remote call uses the same retry loop, which checks liveness and retries after communication
 * failures.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using ArchInterfaces = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using DataContracts = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using DataNotifications = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    [Serializable]
    public sealed partial class Position : NonServerObjectBase, 
        IDeserializationCallback, IProxy, 
        ArchInterfaces.IUndo
    {
        /// <summary>
        /// Local copy of the server's handedness. It starts at Right to match its DefaultValue
        /// attribute and keeps that value on the constructor paths that never call LoadData, unless
        /// an update packet changes it.
        /// </summary>
        private Handedness _fieldHandCoordSys = Handedness.Right;
        /// <summary>
        /// X, Y, Z and the angle start at 0 for the same reason. Only LoadData, the property
        /// setters, update notifications and Undo change them.
        /// </summary>
        private double _fieldX = 0d;
        private double _fieldY = 0d;
        private double _fieldZ = 0d;
        /// <summary>
        /// Holds the value the Angle property reads and writes. AngleDegrees converts to and from
        /// it with Globals.RADTODEG and Globals.DEGTORAD.
        /// </summary>
        private double _fieldAngle = 0d;

        #region Constructors

        /// <summary>
        /// Create a new Position (in the context of the session).
        /// </summary>
        /// <param name="objHandCoordSys">(optional) The coordinate system that is refered to (Right Hand or Left Hand)</param>
        /// <param name="dX">(optional) 3-dim vector X (mm) from Source to Target coordinate-system</param>
        /// <param name="dY">(optional) 3-dim vector Y (mm) from Source to Target coordinate-system.</param>
        /// <param name="dZ">(optional) 3-dim vector Z (mm) from Source to Target coordinate-system</param>
        /// <param name="dAngle">(optional) Rotation angle (rad) around Z-axis</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Position(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Position(Handedness? objHandCoordSys, double? dX, double? dY, double? dZ, double? dAngle)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting Position((DataContractBizTypes.Handedness)(int)objHandCoordSys,dX,dY,dZ,dAngle)");
            }

            // The scope groups the server-side creation in the session's transaction. Commit is
            // reached only when the loop ends normally. A rethrown exception leaves the using
            // block first, so the scope is disposed without Commit.
            using (var scope = new TransactionScope(SessionInstance))
            {
                // The for statement has no increment. nTryAttempt changes only through the ref
                // arguments passed to ReliableChannelHelper, so those helpers decide how many
                // passes run below MaxNumberOfRetryAttempts.
                for (int nTryAttempt = 0; nTryAttempt < SessionInstance.MaxNumberOfRetryAttempts; )
                {
                    try
                    {
                        // While the session marks the service as dead and is not initialising,
                        // this pass is spent on a liveness check instead of the server call. The
                        // call is tried on a later pass if the loop continues.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTryAttempt);
                        }
                        else
                        {
                            // Only the non-null arguments are copied. A null leaves that member as
                            // the new contract initialises it, so Position(null, 5.0, null, null,
                            // null) sets only X to 5.0 before sending.
                            var dataContainer = new DataContracts.Position();

                            if (objHandCoordSys != null)
                            {
                                // The contract carries the enum as an int. LoadData casts it back
                                // to Handedness when the server's reply is read.
                                dataContainer.HandCoordSys_Int = (int)(Handedness)objHandCoordSys;
                            }

                            if (dX != null)
                            {
                                dataContainer.X = (double)dX;
                            }

                            if (dY != null)
                            {
                                dataContainer.Y = (double)dY;
                            }

                            if (dZ != null)
                            {
                                dataContainer.Z = (double)dZ;
                            }

                            if (dAngle != null)
                            {
                                dataContainer.Angle = (double)dAngle;
                            }

                            // The server creates the object and returns its data. LoadData sets
                            // the OID, caches this proxy and fills the fields from that reply, so
                            // the local state is what the server stored, not the raw arguments.
                            LoadData(GetChannel().CreateWithInitialData(dataContainer));
                            // A successful call marks the service alive, so later calls skip the
                            // liveness check. The break then ends the retry loop.
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cex)
                    {
                        // Communication and socket failures go to the helper with the attempt
                        // counter by ref, so the loop may run again. Exceptions of any other type
                        // are logged and rethrown at once, without a retry.
                        ReliableChannelHelper.HandleCommunicationError(ref nTryAttempt, cex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nTryAttempt, sex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog(@"Position(ProxyBizTypes.Handedness? objHandCoordSys,double? dX,double? dY,double? dZ,double? dAngle): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }

                // The loop can also end because the attempt limit was reached with no successful
                // call. In that case Commit still runs, but LoadData has not.
                scope.Commit();
            }
        }

        /// <summary>
        /// Create a new Position (in the context of the session).
        /// </summary>
        /// <param name="objHandCoordSys">(optional) The coordinate system that is refered to (Right Hand or Left Hand)</param>
        /// <param name="dX">(optional) 3-dim vector X (mm) from Source to Target coordinate-system</param>
        /// <param name="dY">(optional) 3-dim vector Y (mm) from Source to Target coordinate-system.</param>
        /// <param name="dZ">(optional) 3-dim vector Z (mm) from Source to Target coordinate-system</param>
        /// <param name="dAngle">(optional) Rotation angle (rad) around Z-axis</param>
        /// <param name="session">The ProxyArch.Session that this object should be created within.</param>
        public Position(Handedness? objHandCoordSys, double? dX, double? dY, double? dZ, double? dAngle, 
            ProxyArch.Session session)
            : base(session)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting Position((DataContractBizTypes.Handedness)(int)objHandCoordSys,dX,dY,dZ,dAngle)");
            }

            // Same flow as the constructor above. Here the base constructor receives the caller's
            // session, and the retry limit, the liveness flags and GetChannel all read
            // SessionInstance.
            using (var scope = new TransactionScope(SessionInstance))
            {
                for (int nTryAttempt = 0; nTryAttempt < SessionInstance.MaxNumberOfRetryAttempts; )
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTryAttempt);
                        }
                        else
                        {
                            // A fresh contract is built on every pass. A pass that failed before
                            // the call leaves nothing behind for the next one.
                            var dataContainer = new DataContracts.Position();

                            if (objHandCoordSys != null)
                            {
                                dataContainer.HandCoordSys_Int = (int)(Handedness)objHandCoordSys;
                            }

                            if (dX != null)
                            {
                                dataContainer.X = (double)dX;
                            }

                            if (dY != null)
                            {
                                dataContainer.Y = (double)dY;
                            }

                            if (dZ != null)
                            {
                                dataContainer.Z = (double)dZ;
                            }

                            if (dAngle != null)
                            {
                                dataContainer.Angle = (double)dAngle;
                            }

                            // LoadData is reached only after CreateWithInitialData returns, so a
                            // failed call on this pass leaves the proxy without an OID.
                            LoadData(GetChannel().CreateWithInitialData(dataContainer));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cex)
                    {
                        // Socket errors are retried exactly like CommunicationException, through
                        // the same helper and counter.
                        ReliableChannelHelper.HandleCommunicationError(ref nTryAttempt, cex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nTryAttempt, sex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // The log text names the session overload, so the two constructors can be
                        // told apart in the error log.
                        Logger.DoLog(@"Position(ProxyBizTypes.Handedness? objHandCoordSys,double? dX,double? dY,double? dZ,double? dAngle, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }

                // Reached after a successful break or after the attempts run out, and never after
                // a rethrown exception.
                scope.Commit();
            }
        }

        #endregion
        #region Property Getters/Setters

        /// <summary>
        /// Assign the angle of rotation (degrees)
        /// </summary>
        [Documentation(@"Assign the angle of rotation (degrees)")]
        [DefaultValue(0d)]
        public double AngleDegrees
        {
            // No field of its own: the getter derives degrees from the current Angle each time it
            // is read.
            get { return Globals.RADTODEG * Angle; }
            // Routed through the Angle setter, so a degree value gets the same server write,
            // rollback record and equality check. Setting the same degree value twice gives an
            // equal radian value, and the second call returns early.
            set { Angle = value * Globals.DEGTORAD; }
        }

        /// <summary>
        /// The coordinate system that is refered to (Right Hand or Left Hand)
        /// </summary>
        [DefaultValue(Handedness.Right)]
        [Documentation(@"The coordinate system that is refered to (Right Hand or Left Hand)")]
        [Model(true)]
        public Handedness HandCoordSys
        {
            get
            {
                return _fieldHandCoordSys;
            }
                        
            set
            {
                // An unchanged value skips the server round-trip and the rollback entry. The
                // setter then opens no scope at all.
                if (_fieldHandCoordSys.Equals(value))
                {
                    return;
                }   
    
                // Each real change gets its own transaction scope, committed once the retry loop
                // ends without an exception.
                using (var scope = new TransactionScope(SessionInstance))
                {
                    for (int nTryAttempt = 0; nTryAttempt < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTryAttempt);
                            }
                            else
                            {
                                // The server write comes first. If it throws, neither the rollback
                                // record nor the field changes, so local state never runs ahead of
                                // the server.
                                GetChannel().set_HandCoordSys_Int(OID, this.ParentId, this.ServerObjectId, (int)value);
                                // Records the old handedness under its PropertyId before it is
                                // overwritten. IUndo.Undo later receives this value back for the
                                // same id.
                                RollbackManager.Set(_fieldHandCoordSys, PropertyId.Position_HandCoordSys, this);
                                // The field changes only after both the server write and the
                                // rollback record have succeeded.
                                _fieldHandCoordSys = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException cex)
                        {
                            // A communication failure during set_HandCoordSys_Int leaves the field
                            // at its old value for the next pass.
                            ReliableChannelHelper.HandleCommunicationError(ref nTryAttempt, cex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nTryAttempt, sex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // Any other exception is logged and rethrown. The using block disposes
                            // the scope without Commit.
                            Logger.DoLog(@"Position:ProxyBizTypes.Handedness HandCoordSys: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }

                    // Commits the recorded rollback entry together with the server change.
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// 3-dim vector X (mm) from Source to Target coordinate-system
        /// </summary>
        [DefaultValue(0)]
        [Documentation(@"3-dim vector X (mm) from Source to Target coordinate-system")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double X
        {
            get
            {
                return _fieldX;
            }
                        
            set
            {
                // double.Equals treats NaN as equal to NaN and 0.0 as equal to -0.0. Assigning NaN
                // over NaN, or -0.0 over 0.0, therefore returns here without a server call.
                if (_fieldX.Equals(value))
                {
                    return;
                }   
    
                using (var scope = new TransactionScope(SessionInstance))
                {
                    for (int nTryAttempt = 0; nTryAttempt < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTryAttempt);
                            }
                            else
                            {
                                // The server object is addressed by OID, ParentId and
                                // ServerObjectId, the same three values Reload, Rotate, Translate
                                // and Clear pass.
                                GetChannel().set_X(OID, this.ParentId, this.ServerObjectId, (double)value);
                                // The old X is boxed into the rollback record before the
                                // assignment below replaces it.
                                RollbackManager.Set(_fieldX, PropertyId.Position_X, this);
                                // Updated only after the server accepted the value and the
                                // rollback entry exists.
                                _fieldX = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException cex)
                        {
                            // A retry on this path repeats set_X with the same value. The early
                            // Equals check ran only once, before the loop.
                            ReliableChannelHelper.HandleCommunicationError(ref nTryAttempt, cex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nTryAttempt, sex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog(@"Position:double X: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }

                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// 3-dim vector Y (mm) from Source to Target coordinate-system.
        /// </summary>
        [DefaultValue(0)]
        [Documentation(@"3-dim vector Y (mm) from Source to Target coordinate-system.")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double Y
        {
            get
            {
                return _fieldY;
            }
                        
            set
            {
                // Same early return as X: an equal value (including NaN over NaN) makes no server
                // call and no rollback record.
                if (_fieldY.Equals(value))
                {
                    return;
                }   
    
                using (var scope = new TransactionScope(SessionInstance))
                {
                    for (int nTryAttempt = 0; nTryAttempt < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTryAttempt);
                            }
                            else
                            {
                                // Server write first. If it throws, _fieldY and the rollback log
                                // stay unchanged.
                                GetChannel().set_Y(OID, this.ParentId, this.ServerObjectId, (double)value);
                                // The rollback entry is keyed by Position_Y, so Undo restores
                                // _fieldY and no other field.
                                RollbackManager.Set(_fieldY, PropertyId.Position_Y, this);
                                // Field assignment last, after server write and rollback record.
                                _fieldY = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException cex)
                        {
                            // A retryable failure keeps _fieldY unchanged until a later pass
                            // succeeds.
                            ReliableChannelHelper.HandleCommunicationError(ref nTryAttempt, cex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nTryAttempt, sex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog(@"Position:double Y: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }

                    // One commit per changed Y, covering the server write and the rollback entry.
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// 3-dim vector Z (mm) from Source to Target coordinate-system
        /// </summary>
        [DefaultValue(0)]
        [Documentation(@"3-dim vector Z (mm) from Source to Target coordinate-system")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double Z
        {
            get
            {
                return _fieldZ;
            }
                        
            set
            {
                // Skips all remote work when Z does not change under double.Equals.
                if (_fieldZ.Equals(value))
                {
                    return;
                }   
    
                using (var scope = new TransactionScope(SessionInstance))
                {
                    for (int nTryAttempt = 0; nTryAttempt < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTryAttempt);
                            }
                            else
                            {
                                // The server is told before the local copy changes. A throw here
                                // keeps _fieldZ at its old value.
                                GetChannel().set_Z(OID, this.ParentId, this.ServerObjectId, (double)value);
                                // Stores the previous Z for undo under Position_Z.
                                RollbackManager.Set(_fieldZ, PropertyId.Position_Z, this);
                                // Only now does the getter start returning the new Z.
                                _fieldZ = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException cex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nTryAttempt, cex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nTryAttempt, sex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // Non-communication exceptions are not retried. They are logged under
                            // the Z name and rethrown.
                            Logger.DoLog(@"Position:double Z: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }

                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Rotation angle (rad) around Z-axis
        /// </summary>
        [DefaultValue(0)]
        [Documentation(@"Rotation angle (rad) around Z-axis")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double Angle
        {
            get
            {
                return _fieldAngle;
            }
                        
            set
            {
                // Also the equality check for AngleDegrees, because that property writes through
                // here after converting degrees to radians.
                if (_fieldAngle.Equals(value))
                {
                    return;
                }   
    
                using (var scope = new TransactionScope(SessionInstance))
                {
                    for (int nTryAttempt = 0; nTryAttempt < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTryAttempt);
                            }
                            else
                            {
                                // Sends the angle in the same unit the field holds; any degree
                                // conversion has already happened in AngleDegrees.
                                GetChannel().set_Angle(OID, this.ParentId, this.ServerObjectId, (double)value);
                                // The rollback entry holds the old angle in the stored unit, so
                                // Undo restores it without conversion.
                                RollbackManager.Set(_fieldAngle, PropertyId.Position_Angle, this);
                                // Field assignment last, after server write and rollback record.
                                _fieldAngle = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException cex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nTryAttempt, cex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nTryAttempt, sex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog(@"Position:double Angle: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }

                    // Commits the angle change in its own transaction scope.
                    scope.Commit();
                }
            }
        }

        #endregion
        #region Helper Methods

        /// <summary>
        /// Called when Deserialization completes
        /// </summary>
        /// <param name="sender"></param>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // The session used during deserialisation is attached first, because the cache
            // registration below reads _session.
            SetSessionInstance(Session.InitializingSessionForDeserialization);

            // Only resource objects are re-registered in the static non-server cache. Others need
            // no cache entry after deserialisation.
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID, this);
            }

            // Parent links are restored last, after the session and cache entry are in place.
            SetParentsAfterDeserialization();
        }

        #endregion
        #region Constructors (Non-Available)

        /// <summary>
        /// Create a new Position (in the context of the session).
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Position(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public
        Position()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting Position()");
            }
            
            // Unlike the constructors that take coordinates, this loop runs without a
            // TransactionScope.
            for (int nTryAttempt = 0; nTryAttempt < SessionInstance.MaxNumberOfRetryAttempts; )
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTryAttempt);
                    }
                    else
                    {
                        // Create takes no data, so every field value comes from the server's reply
                        // through LoadData.
                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException cex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nTryAttempt, cex, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException sex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nTryAttempt, sex, SessionInstance);
                }
                catch (Exception ex)
                {
                    // Errors other than communication or socket failures end the constructor at
                    // once, after logging.
                    Logger.DoLog("Position(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Create a new Position (in the context of the session).
        /// </summary>
        public
        Position(ProxyArch.Session session)
            : base(session)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting Position()");
            }
            
            // Same loop as the session-less constructor above, reading the session given to the
            // base constructor.
            for (int nTryAttempt = 0; nTryAttempt < SessionInstance.MaxNumberOfRetryAttempts; )
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTryAttempt);
                    }
                    else
                    {
                        // On success the object is cached and loaded from the server's defaults.
                        // On failure no OID is set.
                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException cex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nTryAttempt, cex, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException sex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nTryAttempt, sex, SessionInstance);
                }
                catch (Exception ex)
                {
                    // Logged under the session overload's name before the rethrow.
                    Logger.DoLog("Position(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Builds a proxy from data the caller already received, with no server call and no retry
        /// loop.
        /// </summary>
        internal
        Position(DataContracts.Position data, ArchInterfaces.IObject parent, Session session)
            : base(session)
        {
            // The parent is set before LoadData. Only this constructor passes true as the second
            // argument.
            SetParent(parent, true, true);
            // LoadData sets the OID before the cache registration on the next line.
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Variant for an object reached through an association. _aid is kept for
        /// OnUpdatedAssociation, which sends it to the server.
        /// </summary>
        internal
        Position(DataContracts.Position data, ArchInterfaces.IObject parent, Proxy.Types.AssociationId aid, Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            // Set after LoadData and before the parent cache registration.
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Built from a create notification and not from a data contract. Fields start at their
        /// initialisers, and only properties in the embedded update change.
        /// </summary>
        internal
        Position(ArchInterfaces.IObject parent, NotificationCreateSubObject notificationCreate, Session session)
            : base(session, notificationCreate) 
        {
            SetParent(parent, false, true);

            // Sets the object type here, since LoadData, which normally does it, is not called on
            // this path.
            UpdateObjectType(ObjectType.Position);

            // A create notification may arrive without an update. The fields then stay at Right
            // and 0.
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }

			// LoadData never runs here, so the object is marked loaded directly.
			IsLoaded = true;

            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Creates an association placeholder with neither data nor notification. All five fields
        /// keep their initialiser values.
        /// </summary>
        internal
        Position(ArchInterfaces.IObject parent, Proxy.Types.AssociationId aid, Session session)
            : base(session)
        {
            SetParent(parent, false, true);

            UpdateObjectType(ObjectType.Position);

            _aid = aid;
            IsLoaded = true;

            AddToServerObjectSubObjectCache(parent);
        }

        #endregion

        /// <summary>
        /// Entry point for loading from base-typed data. Anything that is not a Position contract
        /// is ignored without error.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            DataContracts.Position real = data as DataContracts.Position;
            if (real != null)
            {
                LoadData(real);
            }
        }
                
        /// <summary>
        /// Fills this proxy from a data contract under LockObject, so concurrent loads, such as a
        /// Reload racing a constructor, cannot interleave.
        /// </summary>
        internal void LoadData(DataContracts.Position data)
        {
            lock (LockObject)
            {
                // A resource object loads only once. Later calls, including those from Reload,
                // return here and leave the fields as they are.
                if (IsLoaded && IsResourceObject)
                    return;
	            Logger.DoLog(@"Loading Position with OID: {0}", data.OID);
                // IsLoaded is false while loading. If an exception occurs midway, it stays false.
                IsLoaded = false;

                // Negative OIDs are temporary ids. When MapOids knows one, it is swapped for the
                // mapped id; for example -5 mapped to 1203 registers this proxy as 1203. An
                // unmapped -5 stays -5.
                if (data.OID < 0)
                {
                    if (SessionInstance.MapOids.ContainsKey(data.OID))
                    {
                        // Writes the mapped OID back into the incoming contract, so the caller's
                        // data object changes too.
                        data.OID = SessionInstance.MapOids[data.OID];
                    }
                }

                SetOid(data.OID);
                base.LoadData(data);

                // Every load registers the proxy as newly created. Resource objects are
                // additionally registered in the static cache below.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);

                // The int is cast to Handedness without a range check, so any integer value passes
                // through unchanged.
                _fieldHandCoordSys = (Handedness)data.HandCoordSys_Int;
                _fieldX = data.X;
                _fieldY = data.Y;
                _fieldZ = data.Z;
                _fieldAngle = data.Angle;

                if (IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
                }

                // The object type is set on every load, before the completion hook runs.
                UpdateObjectType(ObjectType.Position);
                // The hook sees the fields already filled, because it runs after the five
                // assignments.
                OnLoadDataComplete(data);
                // Set last, so IsLoaded is true only once fields, caches and the hook have all
                // completed.
                IsLoaded = true;
            }
        }

        /// <summary>
        /// Reads the current state from the server and loads it. It runs without a TransactionScope
        /// and records nothing for rollback.
        /// </summary>
        public override void Reload()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog(@"Starting Position.Reload()");
            }

            for (int nTryAttempt = 0; nTryAttempt < SessionInstance.MaxNumberOfRetryAttempts; )
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTryAttempt);
                    }
                    else
                    {
                        // For a resource object that is already loaded, LoadData returns early, so
                        // this reply leaves the fields unchanged.
                        DataContracts.Position data = GetChannel().Reload(OID, ParentId, ServerObjectId);
                        LoadData(data);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException cex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nTryAttempt, cex, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException sex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nTryAttempt, sex, SessionInstance);
                }
                catch (Exception ex)
                {
                    // Non-communication failures while reloading are logged and rethrown without a
                    // retry.
                    Logger.DoLog(@"Position.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Asks the server to rotate this position by dBeta and returns the server's phi value.
        /// Local fields are not changed here.
        /// </summary>
        public
        void
        Rotate(double dBeta, out double pdPhi)
        {
            // The outer try catches what the inner loop does not: non-communication exceptions and
            // failures in the business-rule hook. It logs them and rethrows.
            try
            {
                global::System.Double parameterBeta = (global::System.Double)dBeta;
                global::System.Double parameterPhi = 0d;
                // Assigned up front so the out parameter has a value. It stays 0 if no pass
                // reached the server.
                pdPhi = 0d;
 
                using (var scope = new TransactionScope(SessionInstance))
                {
                    for (int nTryAttempt = 0; nTryAttempt < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTryAttempt);
                            }
                            else
                            {
                                // The reply arrives in parameterPhi, which is copied to pdPhi only
                                // after the loop.
                                GetChannel().Rotate(OID, ParentId, ServerObjectId, parameterBeta, out parameterPhi);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException cex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nTryAttempt, cex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nTryAttempt, sex, SessionInstance);
                        }
                    }

                    // If the attempts ran out without a successful call, this copies the initial
                    // 0.
                    pdPhi = (double)parameterPhi;
                    scope.Commit();
                }

                // The hook runs after Commit and only if nothing threw. It may change pdPhi
                // through the ref argument.
                OnRotateBusinessRuleCheck(dBeta, ref pdPhi);
            
            }
            catch (Exception ex)
            {
                Logger.DoLog(@"Position.Rotate(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Asks the server to clear this position. The local fields are left to the business-rule
        /// hook that follows.
        /// </summary>
        public
        void
        Clear()
        {
            try
            {
                using (var scope = new TransactionScope(SessionInstance))
                {
                    for (int nTryAttempt = 0; nTryAttempt < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTryAttempt);
                            }
                            else
                            {
                                // Clear sends only the three identifying ids; no values travel
                                // with it.
                                GetChannel().Clear(OID, ParentId, ServerObjectId);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException cex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nTryAttempt, cex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nTryAttempt, sex, SessionInstance);
                        }
                    }

                    scope.Commit();
                }

                // The post-clear hook runs after Commit, so a failed transaction never reaches it.
                OnClearBusinessRuleCheck();
            
            }
            catch (Exception ex)
            {
                Logger.DoLog(@"Position.Clear(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Asks the server to translate this position by the given offsets. X, Y and Z here are
        /// never written locally.
        /// </summary>
        public
        void
        Translate(double dX, double dY, double dZ)
        {
            try
            {
                global::System.Double parameterX = (global::System.Double)dX;
                global::System.Double parameterY = (global::System.Double)dY;
                global::System.Double parameterZ = (global::System.Double)dZ;
 
                using (var scope = new TransactionScope(SessionInstance))
                {
                    for (int nTryAttempt = 0; nTryAttempt < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTryAttempt);
                            }
                            else
                            {
                                // A retried pass resends the same offsets. Whether the server
                                // applies them more than once depends on whether an earlier call
                                // actually reached it.
                                GetChannel().Translate(OID, ParentId, ServerObjectId, parameterX, parameterY, parameterZ);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException cex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nTryAttempt, cex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nTryAttempt, sex, SessionInstance);
                        }
                    }

                    scope.Commit();
                }

                // The hook gets the caller's original arguments after the transaction has
                // committed.
                OnTranslateBusinessRuleCheck(dX, dY, dZ);
            
            }
            catch (Exception ex)
            {
                Logger.DoLog(@"Position.Translate(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Tells the server the association id stored in _aid. It runs without a TransactionScope.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog(@"Starting Position.OnUpdatedAssociation()");
            }

            for (int nTryAttempt = 0; nTryAttempt < SessionInstance.MaxNumberOfRetryAttempts; )
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTryAttempt);
                    }
                    else
                    {
                        // The enum is sent as its int value. ServerObjectId is passed both as the
                        // first argument and as the third.
                        GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, (int)_aid);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException cex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nTryAttempt, cex, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException sex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nTryAttempt, sex, SessionInstance);
                }
                catch (Exception ex)
                {
                    Logger.DoLog(@"Position.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Resolves the typed channel from SessionManager by the contract name "IPosition" and the
        /// session on each call. This class keeps no cached channel.
        /// </summary>
        private
        Contracts.Service.Business.Objects.IPosition
        GetChannel()
        {
            
            return SessionManager.GetChannel<Contracts.Service.Business.Objects.IPosition>(@"IPosition", SessionInstance);
        }

        /// <summary>
        /// Exposes the same channel GetChannel returns, for callers that hold only the IProxy
        /// interface.
        /// </summary>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }

        #region Notification Processing

        /// <summary>
        /// Handling is left to OnCustomProcessCreateNotification. This class adds nothing for
        /// creation.
        /// </summary>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            Proxy.Types.AssociationId aid = (Proxy.Types.AssociationId)notificationCreate.AID_Int;

            OnCustomProcessCreateNotification(notificationCreate);
        }

        /// <summary>
        /// Whether a sub-object deletion applies is decided wholly by the custom hook.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
        {
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Applies server-pushed changes packet by packet, in the order the notification lists
        /// them.
        /// </summary>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            foreach (NotificationUpdatePacket updatePacket in notificationUpdate.Packets)
            {
                var dltaVersion = updatePacket.Version;
                // The packet's int id selects the field. Ids outside the five known ones go to the
                // custom hook.
                switch ((PropertyId)updatePacket.PropertyId_Int) 
                {
                    case PropertyId.Position_HandCoordSys:
                    {
                        // NewValue is cast straight to Handedness, and the field is passed by ref
                        // so SetVersionAndUpdate can decide whether to overwrite it for this
                        // version.
                        SetVersionAndUpdate(PropertyId.Position_HandCoordSys, dltaVersion,  ref _fieldHandCoordSys, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.Handedness)updatePacket.NewValue);
                        break;
                    }

                    case PropertyId.Position_X:
                    {
                        // An unboxing cast: NewValue must hold a boxed double, and a boxed int
                        // here would throw InvalidCastException.
                        SetVersionAndUpdate(PropertyId.Position_X, dltaVersion,  ref _fieldX, (System.Double)updatePacket.NewValue);
                        break;
                    }

                    case PropertyId.Position_Y:
                    {
                        SetVersionAndUpdate(PropertyId.Position_Y, dltaVersion,  ref _fieldY, (System.Double)updatePacket.NewValue);
                        break;
                    }

                    case PropertyId.Position_Z:
                    {
                        SetVersionAndUpdate(PropertyId.Position_Z, dltaVersion,  ref _fieldZ, (System.Double)updatePacket.NewValue);
                        break;
                    }

                    case PropertyId.Position_Angle:
                    {
                        SetVersionAndUpdate(PropertyId.Position_Angle, dltaVersion,  ref _fieldAngle, (System.Double)updatePacket.NewValue);
                        break;
                    }
                    // Unknown property ids are not an error; they are forwarded for custom
                    // handling.
                    default:
                    {
                        OnCustomProcessUpdateNotification(updatePacket);
                        break;
                    }
                }
            }
        }

        #endregion
        #region Find and Get Subobjects

        /// <summary>
        /// Public wrapper: it delegates to InternalFindObject and logs the outcome.
        /// </summary>
        public override
        ArchInterfaces.IObject
        FindObject(int nOid)
        {
            ArchInterfaces.IObject objFound = null;
                        
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting Position[{1}]:FindObject({0})", nOid, OID);
            }

            try
            {
                objFound = InternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog(@"Position.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // The finally block logs without the debug gate, so a result line appears on every
                // call. After an exception it reports "did not find".
                if (objFound != null)
                {
                    Logger.DoLog(@"Position[{2}].FindObject({0}) found object type: {1}", nOid, objFound.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog(@"Position[{1}].FindObject({0}) did not find Object", nOid, OID);
                }
            }

            return objFound;
        }
        
        /// <summary>
        /// Same wrapper pattern as FindObject, around InternalFindObjectDeep.
        /// </summary>
        public override
        ArchInterfaces.IObject
        FindObjectDeep(int nOid)
        {
            ArchInterfaces.IObject objFoundDeep = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog(@"Starting Position[{1}]:FindObjectDeep({0})", nOid, OID);
            }

            try
            {
                objFoundDeep = InternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog(@"Position.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (objFoundDeep != null)
                {
                    Logger.DoLog(@"Position[{2}].FindObjectDeep({0}) found object type: {1}", nOid, objFoundDeep.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog(@"Position[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
                }
            }

            return objFoundDeep;
        }

        public override
        void
        GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // Checked before any work, so the Count read in finally never sees a null dictionary.
            if (dictServerObjects == null) throw new ArgumentNullException(@"dictServerObjects");

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog(@"Starting Position[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);
            }

            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog(@"Position.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // Count includes entries that were in the dictionary before this call, not only
                // the ones added here.
                Logger.DoLog(@"Position[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
            }
        }
        
        public override
        void
        GetChildSubObjects(List<ArchInterfaces.IObject> childObjects)
        {
            // A null list is rejected before InternalGetChildSubObjects tries to add to it.
            if (childObjects == null) throw new ArgumentNullException(@"childObjects");

            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog(@"Position.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Looks up by server object id rather than OID. Unlike the OID lookups, it never returns
        /// this object by itself.
        /// </summary>
        public override
        ArchInterfaces.IObject
        FindServerObject(int nServerObjectId)
        {
            ArchInterfaces.IObject objFoundServer = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting Position[{1}]:FindServerObject({0})", nServerObjectId, OID);
            }

            try
            {
                objFoundServer = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog(@"Position.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (objFoundServer != null)
                {
                    Logger.DoLog(@"Position[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, objFoundServer.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("Position[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
                }
            }

            return objFoundServer;
        }
        
        public override
        bool
        IsReferencedInHierarchy(int nOid)
        {
            bool result = false;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting Position[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
            }

            try
            {
                result = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog(@"Position.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // The result is logged in finally, so the log shows false even when the lookup
                // threw.
                Logger.DoLog("Position[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, result, OID);
            }

            return result;
        }
        #endregion

        #region Undo

        /// <summary>
        /// Restores a field from the value the setters recorded. Only operation[0] is read, so any
        /// further entries in the operation are ignored.
        /// </summary>
        void ArchInterfaces.IUndo.Undo(Architecture.Rollback.UndoOperation operation)
        {
            UndoProperty prop = operation[0];

            PropertyId id = prop.Id;
            object value = prop.Value;

            switch (id)
            {
                // Undo writes the field directly, bypassing the setter: no server call, no new
                // rollback record and no equality check.
                case PropertyId.Position_HandCoordSys:
                    {
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldHandCoordSys + "] Orig Value = [" + value + "].", "Undo");
                        // The current value is saved before the restore, so the stored value and
                        // the field trade places.
                        object temp = _fieldHandCoordSys;
                        // The stored value is a boxed Handedness, the old field value the setter
                        // gave RollbackManager.Set.
                        _fieldHandCoordSys = (Handedness)value;
                        value = temp;
                        break;
                    }
                case PropertyId.Position_X:
                    {
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldX + "] Orig Value = [" + value + "].", "Undo");
                        object temp = _fieldX;
                        // Unboxed as double, which matches the boxed _fieldX the X setter
                        // recorded.
                        _fieldX = (double)value;
                        value = temp;
                        break;
                    }
                case PropertyId.Position_Y:
                    {
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldY + "] Orig Value = [" + value + "].", "Undo");
                        object temp = _fieldY;
                        // Same swap for Y, fed by the Y setter's rollback record.
                        _fieldY = (double)value;
                        value = temp;
                        break;
                    }
                case PropertyId.Position_Z:
                    {
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldZ + "] Orig Value = [" + value + "].", "Undo");
                        object temp = _fieldZ;
                        // Same swap for Z.
                        _fieldZ = (double)value;
                        value = temp;
                        break;
                    }
                case PropertyId.Position_Angle:
                    {
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldAngle + "] Orig Value = [" + value + "].", "Undo");
                        object temp = _fieldAngle;
                        // Restores the angle in the stored unit, so AngleDegrees also reports the
                        // old value afterwards.
                        _fieldAngle = (double)value;
                        value = temp;
                        break;
                    }
                default:
                    {
                        // Ids not handled here go to OnCustomUndo with the stored value.
                        value = OnCustomUndo(id, value);
                        break;
                    }
            }
        }

        #endregion

#region Not Overridable
        public override
        ArchInterfaces.IObject
        InternalFindObject(int nOid)
        {
            try
            {
                // A matching OID returns this object without consulting the hook.
                if (OID == nOid)
                {
                    return this;
                }

                ArchInterfaces.IObject objFound = null;

                // Otherwise the search is left to OnInternalFindObject. A null from it means not
                // found.
                objFound = OnInternalFindObject(nOid);

                return objFound;
            }
            catch (Exception ex)
            {
                Logger.DoLog(@"Position.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        public override
        ArchInterfaces.IObject
        InternalFindObjectDeep(int nOid)
        {
            try
            {
                ArchInterfaces.IObject foundObject = null;

                // As in InternalFindObject, this object matches its own OID before the deep-search
                // hook is asked.
                if (OID == nOid)
                {
                    return this;
                }

                foundObject = OnInternalFindObjectDeep(nOid);

                return foundObject;

            }
            catch (Exception ex)
            {
                Logger.DoLog(@"Position.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        public override
        ArchInterfaces.IObject
        InternalFindServerObject(int nServerObjectId)
        {
            try
            {
                ArchInterfaces.IObject foundObject = null;

                // No self-check: a server object id match is left entirely to the hook.
                foundObject = OnInternalFindServerObject(nServerObjectId);

                return foundObject;

            }
            catch (Exception ex)
            {
                Logger.DoLog(@"Position.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        public override
        void
        InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The level is raised before the hook is called, so a call with level 2 hands 3 to
                // OnInternalGetChildServerObjects. The caller's variable is not changed.
                nHierarchyLevel++;

                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog(@"Position.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        public override
        void
        InternalGetChildSubObjects(List<ArchInterfaces.IObject> childObjects)
        {
            try
            {
                // This object is added first, so the list holds this proxy ahead of anything the
                // hook appends.
                childObjects.Add(this);

                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog(@"Position.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        public override
        bool
        InternalIsReferencedInHierarchy(int nOid)
        {
            try
            {
                // Its own OID counts as referenced. Any other id is decided by the hook.
                if (OID == nOid)
                {
                    return true;
                }

                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog(@"Position.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
#endregion
    }
}
