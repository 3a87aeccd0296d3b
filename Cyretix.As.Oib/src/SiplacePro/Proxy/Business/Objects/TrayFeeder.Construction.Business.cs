namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{    
    using System;
    using System.ServiceModel;
    using System.Net.Sockets;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using DataBiz = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;

    public sealed partial class TrayFeeder
    {
        ///<summary>
        /// Constructor.
        ///</summary>
        /// <param name="dCarrierOffsetX">(Optional) Value to which the CarrierOffsetX of the new object will be set during creation.</param>
        /// <param name="dCarrierOffsetY">(Optional) Value to which the CarrierOffsetY of the new object will be set during creation.</param>
        /// <param name="nStartTrack">(Optional) Value to which the StartTrack of the new object will be set during creation.</param>
        /// <param name="bFixed">(Optional) Value to which the Fixed of the new object will be set during creation.</param>
        /// <param name="dOffsetX">(Optional) Value to which the OffsetX of the new object will be set during creation.</param>
        /// <param name="dOffsetY">(Optional) Value to which the OffsetY of the new object will be set during creation.</param>
        /// <param name="dOffsetZ">(Optional) Value to which the OffsetZ of the new object will be set during creation.</param>
        /// <param name="objType">(Optional) Type of tray feeder.</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use TrayFeeder(double? dCarrierOffsetX,double? dCarrierOffsetY,int? nStartTrack,bool? bFixed,double? dOffsetX,double? dOffsetY,double? dOffsetZ,ProxyBiz.TrayFeederType objType, ProxyArch.Session session) if you are connecting to more than one adapter.")] 
        public TrayFeeder(double? dCarrierOffsetX, double? dCarrierOffsetY, int? nStartTrack, bool? bFixed, double? dOffsetX, double? dOffsetY, double? dOffsetZ, TrayFeederType objType)
        {
            if (Logger.IsDebugEnabled)
            {
                // The text is a fixed string; the arguments are named in it, not formatted into
                // it.
                Logger.DoLog("Starting TrayFeeder(dCarrierOffsetX,dCarrierOffsetY,nStartTrack,bFixed,dOffsetX,dOffsetY,dOffsetZ,objType==null?0:objType.OID)");
            }
            // The new object is created on the server inside a transaction, so its creation can be
            // rolled back with the rest of the session's work.
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
                var numRetry = 0;
                lock (LockObject)
                {
                    // If every attempt fails without an exception, the constructor finishes
                    // without LoadData and the object stays unloaded.
                    while (numRetry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetry);
                            }
                            else
                            {
                                // Only the arguments that were supplied are copied. A null
                                // argument leaves the field at the data object's own initial
                                // value.
                                var initialData = new DataBiz.TrayFeeder();
                                if (dCarrierOffsetX != null)
                                {
                                    initialData.CarrierOffsetX = (double)dCarrierOffsetX;
                                }
                                if (dCarrierOffsetY != null)
                                {
                                    initialData.CarrierOffsetY = (double)dCarrierOffsetY;
                                }
                                if (nStartTrack != null)
                                {
                                    initialData.StartTrack = (int)nStartTrack;
                                }
                                if (bFixed != null)
                                {
                                    initialData.Fixed = (bool)bFixed;
                                }
                                if (dOffsetX != null)
                                {
                                    initialData.OffsetX = (double)dOffsetX;
                                }
                                if (dOffsetY != null)
                                {
                                    initialData.OffsetY = (double)dOffsetY;
                                }
                                if (dOffsetZ != null)
                                {
                                    initialData.OffsetZ = (double)dOffsetZ;
                                }
                                // A null objType leaves the type link unset, so the server decides
                                // the initial type.
                                if (objType != null)
                                {
                                    initialData.Type_Long = objType.OID_Long;
                                }
                                // The server's reply, not the arguments, fills the proxy. This
                                // gives the proxy the server-assigned OID and any values the
                                // server changed.
                                LoadData(GetChannel().CreateWithInitialData(initialData));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException cx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numRetry, cx, SessionInstance);
                        }
                        catch (SocketException sx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numRetry, sx, SessionInstance);
                        }
                        catch (Exception x)
                        {
                            Logger.DoLog("TrayFeeder(double? dCarrierOffsetX,double? dCarrierOffsetY,int? nStartTrack,bool? bFixed,double? dOffsetX,double? dOffsetY,double? dOffsetZ,ProxyBiz.TrayFeederType objType): Got exception!", Logger.LogLevel.Error, x);
                            // The rethrow leaves the constructor, so the caller never receives a
                            // half-built object.
                            throw;
                        }
                    }
                }
                transactionScope.Commit();
            }
        }

        ///<summary>
        /// Constructor.
        ///</summary>
        /// <param name="dCarrierOffsetX">(Optional) Value to which the CarrierOffsetX of the new object will be set during creation.</param>
        /// <param name="dCarrierOffsetY">(Optional) Value to which the CarrierOffsetY of the new object will be set during creation.</param>
        /// <param name="nStartTrack">(Optional) Value to which the StartTrack of the new object will be set during creation.</param>
        /// <param name="bFixed">(Optional) Value to which the Fixed of the new object will be set during creation.</param>
        /// <param name="dOffsetX">(Optional) Value to which the OffsetX of the new object will be set during creation.</param>
        /// <param name="dOffsetY">(Optional) Value to which the OffsetY of the new object will be set during creation.</param>
        /// <param name="dOffsetZ">(Optional) Value to which the OffsetZ of the new object will be set during creation.</param>
        /// <param name="objType">(Optional) Type of tray feeder.</param>
        /// <param name="session">Instance of Session object (provided by client).</param>
        public TrayFeeder(double? dCarrierOffsetX, double? dCarrierOffsetY, int? nStartTrack, bool? bFixed, double? dOffsetX, double? dOffsetY, double? dOffsetZ, TrayFeederType objType, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
        {
            // This overload binds to the given session through base(session), which is needed when
            // more than one adapter is connected.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting TrayFeeder(dCarrierOffsetX,dCarrierOffsetY,nStartTrack,bFixed,dOffsetX,dOffsetY,dOffsetZ,objType==null?0:objType.OID)");
            }
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
                var numRetry = 0;
                lock (LockObject)
                {
                    while (numRetry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetry);
                            }
                            else
                            {
                                // Same field-by-field copy as the session-less overload; nulls
                                // again mean the server value.
                                var initialData = new DataBiz.TrayFeeder();
                                if (dCarrierOffsetX != null)
                                {
                                    initialData.CarrierOffsetX = (double)dCarrierOffsetX;
                                }
                                if (dCarrierOffsetY != null)
                                {
                                    initialData.CarrierOffsetY = (double)dCarrierOffsetY;
                                }
                                if (nStartTrack != null)
                                {
                                    initialData.StartTrack = (int)nStartTrack;
                                }
                                if (bFixed != null)
                                {
                                    initialData.Fixed = (bool)bFixed;
                                }
                                if (dOffsetX != null)
                                {
                                    initialData.OffsetX = (double)dOffsetX;
                                }
                                if (dOffsetY != null)
                                {
                                    initialData.OffsetY = (double)dOffsetY;
                                }
                                if (dOffsetZ != null)
                                {
                                    initialData.OffsetZ = (double)dOffsetZ;
                                }
                                if (objType != null)
                                {
                                    initialData.Type_Long = objType.OID_Long;
                                }
                                // LoadData runs inside the lock held by the retry loop.
                                LoadData(GetChannel().CreateWithInitialData(initialData));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException cx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numRetry, cx, SessionInstance);
                        }
                        catch (SocketException sx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numRetry, sx, SessionInstance);
                        }
                        catch (Exception x)
                        {
                            Logger.DoLog("TrayFeeder(double? dCarrierOffsetX,double? dCarrierOffsetY,int? nStartTrack,bool? bFixed,double? dOffsetX,double? dOffsetY,double? dOffsetZ,ProxyBiz.TrayFeederType objType, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, x);
                            throw;
                        }
                    }
                }
                // Commit follows the loop whether or not creation succeeded.
                transactionScope.Commit();
            }
        }

        ///<summary>
        /// Constructor.
        ///</summary>
        /// <param name="nStartTrack">(Optional) Value to which the StartTrack of the new object will be set during creation.</param>
        /// <param name="bFixed">(Optional) Value to which the Fixed of the new object will be set during creation.</param>
        /// <param name="dOffsetX">(Optional) Value to which the OffsetX of the new object will be set during creation.</param>
        /// <param name="dOffsetY">(Optional) Value to which the OffsetY of the new object will be set during creation.</param>
        /// <param name="dOffsetZ">(Optional) Value to which the OffsetZ of the new object will be set during creation.</param>
        /// <param name="objType">(Optional) Type of tray feeder.</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use TrayFeeder(int? nStartTrack,bool? bFixed,double? dOffsetX,double? dOffsetY,double? dOffsetZ,ProxyBiz.TrayFeederType objType, ProxyArch.Session session) if you are connecting to more than one adapter.")] 
        public TrayFeeder(int? nStartTrack, bool? bFixed, double? dOffsetX, double? dOffsetY, double? dOffsetZ, TrayFeederType objType)
        {
            // This overload has no carrier-offset arguments; the carrier offsets keep whatever
            // value the server assigns at creation.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting TrayFeeder(nStartTrack,bFixed,dOffsetX,dOffsetY,dOffsetZ,objType==null?0:objType.OID)");
            }
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
                var numRetry = 0;
                lock (LockObject)
                {
                    while (numRetry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // Here only IsServiceAlive is tested; IsInitializing is not consulted,
                            // unlike the overloads above.
                            if (!SessionInstance.IsServiceAlive)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetry);
                            }
                            else
                            {
                                // Only the arguments that were supplied are copied; nulls leave
                                // the server's values.
                                var initialData = new DataBiz.TrayFeeder();
                                if (nStartTrack != null)
                                {
                                    initialData.StartTrack = (int)nStartTrack;
                                }
                                if (bFixed != null)
                                {
                                    initialData.Fixed = (bool)bFixed;
                                }
                                if (dOffsetX != null)
                                {
                                    initialData.OffsetX = (double)dOffsetX;
                                }
                                if (dOffsetY != null)
                                {
                                    initialData.OffsetY = (double)dOffsetY;
                                }
                                if (dOffsetZ != null)
                                {
                                    initialData.OffsetZ = (double)dOffsetZ;
                                }
                                if (objType != null)
                                {
                                    initialData.Type_Long = objType.OID_Long;
                                }
                                // On success the loop ends without setting IsServiceAlive, unlike
                                // the overloads above.
                                LoadData(GetChannel().CreateWithInitialData(initialData));
                                break;
                            }
                        }
                        catch (CommunicationException cx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numRetry, cx, SessionInstance);
                        }
                        catch (SocketException sx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numRetry, sx, SessionInstance);
                        }
                        catch (Exception x)
                        {
                            Logger.DoLog("TrayFeeder(int? nStartTrack,bool? bFixed,double? dOffsetX,double? dOffsetY,double? dOffsetZ,ProxyBiz.TrayFeederType objType): Got exception!", Logger.LogLevel.Error, x);
                            throw;
                        }
                    }
                }
                // The transaction covers the single creation call.
                transactionScope.Commit();
            }
        }

        ///<summary>
        /// Constructor.
        ///</summary>
        /// <param name="nStartTrack">(Optional) Value to which the StartTrack of the new object will be set during creation.</param>
        /// <param name="bFixed">(Optional) Value to which the Fixed of the new object will be set during creation.</param>
        /// <param name="dOffsetX">(Optional) Value to which the OffsetX of the new object will be set during creation.</param>
        /// <param name="dOffsetY">(Optional) Value to which the OffsetY of the new object will be set during creation.</param>
        /// <param name="dOffsetZ">(Optional) Value to which the OffsetZ of the new object will be set during creation.</param>
        /// <param name="objType">(Optional) Type of tray feeder.</param>
        /// <param name="session">Instance of Session object (provided by client).</param>
        public TrayFeeder(int? nStartTrack, bool? bFixed, double? dOffsetX, double? dOffsetY, double? dOffsetZ, TrayFeederType objType, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
        {
            // Session-bound form of the overload without carrier offsets.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting TrayFeeder(nStartTrack,bFixed,dOffsetX,dOffsetY,dOffsetZ,objType==null?0:objType.OID)");
            }
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
                var numRetry = 0;
                lock (LockObject)
                {
                    while (numRetry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // Like the overload above, this checks IsServiceAlive without regard
                            // to IsInitializing.
                            if (!SessionInstance.IsServiceAlive)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetry);
                            }
                            else
                            {
                                var initialData = new DataBiz.TrayFeeder();
                                if (nStartTrack != null)
                                {
                                    initialData.StartTrack = (int)nStartTrack;
                                }
                                if (bFixed != null)
                                {
                                    initialData.Fixed = (bool)bFixed;
                                }
                                if (dOffsetX != null)
                                {
                                    initialData.OffsetX = (double)dOffsetX;
                                }
                                if (dOffsetY != null)
                                {
                                    initialData.OffsetY = (double)dOffsetY;
                                }
                                if (dOffsetZ != null)
                                {
                                    initialData.OffsetZ = (double)dOffsetZ;
                                }
                                if (objType != null)
                                {
                                    initialData.Type_Long = objType.OID_Long;
                                }
                                // The result is loaded directly. A missing type argument leaves
                                // Type_Long at its initial value.
                                LoadData(GetChannel().CreateWithInitialData(initialData));
                                break;
                            }
                        }
                        catch (CommunicationException cx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numRetry, cx, SessionInstance);
                        }
                        catch (SocketException sx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numRetry, sx, SessionInstance);
                        }
                        catch (Exception x)
                        {
                            Logger.DoLog("TrayFeeder(int? nStartTrack,bool? bFixed,double? dOffsetX,double? dOffsetY,double? dOffsetZ,ProxyBiz.TrayFeederType objType, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, x);
                            throw;
                        }
                    }
                }
                // Commit follows the loop whether or not creation succeeded.
                transactionScope.Commit();
            }
        }
    }
}
